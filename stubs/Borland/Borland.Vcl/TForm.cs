// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Forms unit): a Pascal form, kept as a WinForms form.
using System.ComponentModel;
using System.Windows.Forms;

namespace Borland.Vcl
{
    /// <summary>
    /// Only fsStayOnTop takes effect in this stub; in Delphi, fsMDIForm and fsMDIChild also make
    /// the form an MDI parent or child.
    /// </summary>
    public class TForm : Form
    {
        private TFormBorderStyle borderStyle = TFormBorderStyle.bsSizeable;
        private TFormStyle formStyle;

        public TForm() { Units.Forms.Screen.Add(this); }

        public TForm(Component owner) : this() { }

        public new TFormBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                switch (value)
                {
                    case TFormBorderStyle.bsNone: FormBorderStyle = System.Windows.Forms.FormBorderStyle.None; break;
                    case TFormBorderStyle.bsSingle: FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle; break;
                    case TFormBorderStyle.bsDialog: FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog; break;
                    case TFormBorderStyle.bsToolWindow: FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow; break;
                    case TFormBorderStyle.bsSizeToolWin: FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow; break;
                    default: FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable; break;
                }
            }
        }

        public TFormStyle FormStyle
        {
            get { return formStyle; }
            set
            {
                formStyle = value;
                TopMost = value == TFormStyle.fsStayOnTop;
            }
        }

        public TFormState FormState
        {
            get
            {
                TFormState s = 0;
                if (Visible) s |= TFormState.fsVisible;
                if (Modal) s |= TFormState.fsModal;
                return s;
            }
        }

        protected override void Dispose(bool disposing)
        {
            Units.Forms.Screen.Remove(this);
            base.Dispose(disposing);
        }

        public THelpContext HelpContext { get; set; }

        /// <summary>Scales the form and its controls by M/D.</summary>
        public void ScaleBy(int m, int d)
        {
            Scale(new System.Drawing.SizeF((float)m / d, (float)m / d));
        }

        /// <summary>Shows the form modally and gives the modal result (1 OK, 2 Cancel, ...).</summary>
        public new int ShowModal()
        {
            return (int)ShowDialog();
        }

        public void Free() { Dispose(); }
    }
}
