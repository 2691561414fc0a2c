// Stand-in for the CSkin skin library (CCWin.dll), which no registry serves:
// plain WinForms controls with the extra properties that the program's designer files set.
using System.Windows.Forms;

namespace CCWin
{
    public class CCSkinMain : Form
    {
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
