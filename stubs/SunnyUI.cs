// Stand-in for the Sunny.UI control library, which NuGet does not serve: each control is the plain
// Windows Forms control it stands for.
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>A dialog whose OK button closes it with DialogResult.OK.</summary>
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

        public UIEditForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            btnOK.SetBounds(ClientSize.Width - 90, ClientSize.Height - 34, 80, 26);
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
}
