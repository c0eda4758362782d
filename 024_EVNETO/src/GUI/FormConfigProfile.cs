/*
 * Asks for a profile name, filled in from ProfileName when the form loads. On OK the name is set
 * only if it contains no invalid file-name characters and no profile file already exists at the
 * path derived from it.
 */
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Runtime;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.GUI
{
    public partial class FormConfigProfile : FormBase
    {
        public string ProfileName
        {
            get;set;
        }
        public FormConfigProfile()
        {
            InitializeComponent();
        }

        private void FormConfigProfile_Load(object sender, EventArgs e)
        {
            this.txtProfile.Text = this.ProfileName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any character from Path.GetInvalidFileNameChars rejects the name and leaves the
            // dialog open.
            if (this.txtProfile.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                var invalidChar = Path.GetInvalidFileNameChars();
                // Control characters are removed from the list shown in the message because they
                // cannot be displayed. Only the printable invalid characters are listed.
                string invalidCharStr = new string
                    (
                        (from c in invalidChar
                        where !Char.IsControl(c)
                        select c).ToArray()
                    );
                Message.Error("設定タブ-名称に使用禁止文字が使用されています。\n以下の文字は使用しないで下さい。\n" + invalidCharStr);
                return ;
            }
            // Refuses a name whose profile file already exists, so an existing profile is never
            // replaced from here.
            if (File.Exists(EVNETO.Common.Utility.FileUtility.ProfilePath(this.txtProfile.Text)))
            {
                Message.Error("同一プロファイル名があります。");
                return ;
            }
            // ProfileName changes only on success. Cancel leaves the value the caller passed in.
            this.ProfileName = txtProfile.Text;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
