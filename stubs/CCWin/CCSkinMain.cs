// Stand-in for the CSkin skin library (CCWin.dll), which no registry serves:
// plain WinForms controls with the extra properties that the program's designer files set.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    /// <summary>The skinned form: the skin's caption and border take this padding of the client area.
    /// The forms keep their designed pixel sizes: their AutoScaleDimensions are the skin font's, and Mono's
    /// default font would otherwise scale every skinned form by 7/6.</summary>
    public class CCSkinMain : Form
    {
        public CCSkinMain()
        {
            Padding = new Padding(4, 28, 4, 4);
        }

        protected override bool ScaleChildren => false;

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
        }
    }
}

namespace CCWin.SkinClass
{
    public enum ControlState
    {
        Normal
    }

    public enum RoundStyle
    {
        All
    }
}
