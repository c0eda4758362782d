// Stands in for the CredentialManagement library's credential prompt (the Windows sign-in dialog): a plain WinForms
// dialog asking for a user name and password, with an optional "save" check box.
using System;
using System.Security;
using System.Windows.Forms;

namespace CredentialManagement
{
    public class VistaPrompt : IDisposable
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public string Domain { get; set; }

        /// <summary>
        /// Never read in this stub; the library's prompt asks for generic rather than Windows
        /// credentials when it is set.
        /// </summary>
        public bool GenericCredentials { get; set; }

        public bool ShowSaveCheckBox { get; set; }

        public bool SaveChecked { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public SecureString SecurePassword
        {
            get
            {
                var secure = new SecureString();
                foreach (var c in Password ?? string.Empty)
                {
                    secure.AppendChar(c);
                }
                secure.MakeReadOnly();
                return secure;
            }
            set { Password = Credential.ToPlain(value); }
        }

        public DialogResult ShowDialog()
        {
            using (var form = new Form { Text = Title ?? Domain ?? string.Empty, Width = 420, Height = 260, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen })
            {
                var message = new Label { Text = Message ?? string.Empty, Left = 12, Top = 12, Width = 380, Height = 60 };
                var user = new TextBox { Text = Username ?? string.Empty, Left = 12, Top = 80, Width = 380 };
                var password = new TextBox { Left = 12, Top = 110, Width = 380, UseSystemPasswordChar = true };
                var save = new CheckBox { Text = "Save", Left = 12, Top = 140, Width = 200, Checked = SaveChecked, Visible = ShowSaveCheckBox };
                var ok = new Button { Text = "OK", Left = 220, Top = 180, DialogResult = System.Windows.Forms.DialogResult.OK };
                var cancel = new Button { Text = "Cancel", Left = 310, Top = 180, DialogResult = System.Windows.Forms.DialogResult.Cancel };
                form.Controls.AddRange(new Control[] { message, user, password, save, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return DialogResult.Cancel;
                }
                Username = user.Text;
                Password = password.Text;
                SaveChecked = ShowSaveCheckBox && save.Checked;
                return DialogResult.OK;
            }
        }

        public void Dispose()
        {
        }
    }
}
