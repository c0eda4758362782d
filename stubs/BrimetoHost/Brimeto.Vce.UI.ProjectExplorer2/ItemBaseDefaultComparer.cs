// Stand-in for Brimeto.Vce.UI.ProjectExplorer2.ItemBaseDefaultComparer of the host application's SDK: orders explorer nodes by their text.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.UI.ProjectExplorer2
{
    public class ItemBaseDefaultComparer : IComparer<IExplorerItem>
    {
        public int Compare(IExplorerItem x, IExplorerItem y)
        {
            return string.Compare(x?.Text, y?.Text, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
