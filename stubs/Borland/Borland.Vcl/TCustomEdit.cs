// Stand-in for the Delphi for .NET runtime (Borland.Vcl, StdCtrls unit): an edit box, kept as a WinForms text box.
using System.Windows.Forms;

namespace Borland.Vcl
{
    public class TCustomEdit : TextBox
    {
        public void SetFocus() { Focus(); }
    }
}
