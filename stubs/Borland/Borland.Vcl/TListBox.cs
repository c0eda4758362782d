// Stand-in for the Delphi for .NET runtime (Borland.Vcl, StdCtrls unit): a list box, kept as a WinForms list box, with Pascal Items and ItemIndex.
using System.Windows.Forms;

namespace Borland.Vcl
{
    public class TListBox : ListBox
    {
        private readonly TItemStrings items;

        public TListBox() { items = new TItemStrings(base.Items); }

        public new TStrings Items { get { return items; } }

        public int ItemIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }
    }
}
