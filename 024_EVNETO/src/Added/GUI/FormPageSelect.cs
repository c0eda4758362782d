using EVNETO.ProjectObject;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    /// <summary>Lets the user tick pages; SelectedPages are the ticked ones after OK.</summary>
    public class FormPageSelect : Form
    {
        private readonly CheckedListBox _list = new CheckedListBox { Left = 12, Top = 12, Width = 300, Height = 300, CheckOnClick = true };
        private List<NodeId> _pages = new List<NodeId>();

        public FormPageSelect()
        {
            Text = "ページ選択";
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 150, Top = 322 };
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Left = 232, Top = 322 };
            Controls.AddRange(new System.Windows.Forms.Control[] { _list, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(324, 356);
        }

        public IEnumerable<NodeId> Pages
        {
            get => _pages;
            set
            {
                _pages = value.ToList();
                _list.Items.Clear();
                _list.Items.AddRange(_pages.Select(p => (object)p.Name).ToArray());
            }
        }

        public IEnumerable<NodeId> SelectedPages => _list.CheckedIndices.Cast<int>().Select(i => _pages[i]).ToList();
    }
}
