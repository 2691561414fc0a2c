// Stand-in for the CSkin skin library (CCWin.dll), which no registry serves:
// plain WinForms controls with the extra properties that the program's designer files set.
using System.Windows.Forms;

namespace CCWin
{
    /// <summary>The skinned form: the skin's caption and border take this padding of the client area.</summary>
    public class CCSkinMain : Form
    {
        public CCSkinMain()
        {
            Padding = new Padding(4, 28, 4, 4);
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
