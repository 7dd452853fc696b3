// Stand-in for FA.Form.Control's plain controls of the application framework (not available):
// the form every dialog derives from and the framework's button, group box, check box and tab
// controls, which are the Windows Forms ones.
using System.Windows.Forms;

namespace FA.Form.Control
{
    public class FAForm : System.Windows.Forms.Form
    {
    }

    public class FAButton : Button
    {
    }

    public class FAGroupBox : GroupBox
    {
    }

    public class FATabControl : TabControl
    {
    }

    public class FATabPage : TabPage
    {
    }

    public class FACheckBox : CheckBox
    {
    }
}
