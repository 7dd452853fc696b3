// Stand-in for FA.Form.Control's plain controls of the application framework (not available):
// the form every dialog derives from and the framework's button, group box, check box and tab
// controls, which are the Windows Forms ones. A form shows the captions of its labels, buttons,
// group boxes and tab pages in the user's language: a Tag "#L=nnn#..." names the message nnn of
// the system id, "#LSnnn#" the shared message nnn.
using System;
using System.Windows.Forms;

namespace FA.Form.Control
{
    public class FAForm : System.Windows.Forms.Form
    {
        protected override void OnLoad(EventArgs e)
        {
            Localize(this);
            base.OnLoad(e);
        }

        private static void Localize(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                string tag = c.Tag as string;
                if (tag != null && (c is Label || c is ButtonBase || c is GroupBox || c is TabPage))
                {
                    string code = FA.Global.Strings.GetWordNum(tag, 1, '#');
                    string text = code.StartsWith("L=") ? FA.Global.Message.Str(code.Substring(2))
                        : code.StartsWith("LS") ? FA.Global.SysMessage.Str(code.Substring(2)) : null;
                    if (text != null && text != code.Substring(2)) c.Text = text;
                }
                Localize(c);
            }
        }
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
