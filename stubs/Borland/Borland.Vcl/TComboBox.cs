// Stand-in for the Delphi for .NET runtime (Borland.Vcl, StdCtrls unit): a combo box, kept as a WinForms combo box, with Pascal Items and ItemIndex.
using System.Windows.Forms;

namespace Borland.Vcl
{
    public class TComboBox : ComboBox
    {
        private readonly TItemStrings items;

        public TComboBox() { items = new TItemStrings(base.Items); }

        public new TStrings Items { get { return items; } }

        public int ItemIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }
    }
}
