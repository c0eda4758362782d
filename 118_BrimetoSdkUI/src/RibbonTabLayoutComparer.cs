/*
 * Orders ribbon tabs so that non-standard tabs come first, then standard tabs before custom ones.
 * Within the same group, tabs follow the position of their Key in the given order list.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    public class RibbonTabLayoutComparer : IComparer<IRibbonTabLayout>
    {
        private readonly List<string> _keyOrder;

        public RibbonTabLayoutComparer(string[] keyOrder)
        {
            _keyOrder = new List<string>(keyOrder);
        }

        public int Compare(IRibbonTabLayout x, IRibbonTabLayout y)
        {
            if (x.IsNonStandard)
            {
                return -1;
            }

            if (y.IsNonStandard)
            {
                return 1;
            }

            // IndexOf gives -1 for a key not in the list, so unlisted tabs sort ahead of listed
            // ones in their group.
            var xIndex = _keyOrder.IndexOf(x.Key);
            var yIndex = _keyOrder.IndexOf(y.Key);

            if (x.IsCustom != y.IsCustom)
            {
                if (x.IsCustom)
                {
                    return 1;
                }

                return -1;
            }

            if (xIndex == yIndex)
            {
                return 0;
            }

            return xIndex.CompareTo(yIndex);
        }
    }
}
