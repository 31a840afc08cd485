/*
 * Stand-in for the SunnyUI control library, which no registry here serves: only the members that the
 * plug-in calls, each control the plain WinForms control that it stands for.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// An edit dialog whose OK button closes it with DialogResult.OK.
    /// </summary>
    public class UIEditForm : Form
    {
        protected Button btnOK;

        public UIEditForm()
        {
            btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }

    /// <summary>
    /// One shared instance of a settings class.
    /// </summary>
    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        public static T Current { get; } = new T();
    }
}
