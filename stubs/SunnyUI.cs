// Stand-in for the Sunny.UI control library, which NuGet does not serve: each control is the plain
// Windows Forms control it stands for.
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>A dialog whose OK button closes it with DialogResult.OK, unless a Click handler sets DialogResult back to None.</summary>
    public class UIEditForm : Form
    {
        protected Button btnOK = new OkButton { Text = "OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

        // Mono closes a modal form as soon as its DialogResult is set, so the result is kept here until the Click handlers have run.
        public new DialogResult DialogResult { get; set; }

        class OkButton : Button
        {
            protected override void OnClick(System.EventArgs e)
            {
                var form = (UIEditForm)FindForm();
                form.DialogResult = DialogResult.OK;
                base.OnClick(e);
                ((Form)form).DialogResult = form.DialogResult;
            }
        }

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
