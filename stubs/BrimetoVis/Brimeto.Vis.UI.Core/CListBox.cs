// Stand-in for the host's Vis SDK: the Vis list box.
using System.Windows.Controls;

namespace Brimeto.Vis.UI.Core
{
    public class CListBox : ListBox
    {
        /// <summary>Selects the first item (where there is one) and gives it the focus.</summary>
        public void SelectAndFocusFirstItem()
        {
            if (Items.Count == 0)
                return;
            SelectedIndex = 0;
            (ItemContainerGenerator.ContainerFromIndex(0) as ListBoxItem)?.Focus();
        }
    }
}
