/*
 * Manages ribbon tabs and layouts: visibility updates, default layouts, customizing, resetting and
 * saving. It also orders layouts by acting as a comparer.
 */
using System.Collections.Generic;
using System.Collections;

namespace Brimeto.Sdk.UI
{
    public interface IRibbonTabService : IComparer<IRibbonTabLayout>
    {
        void UpdateTabVisibility(IRibbonTab tab);
        IRibbonTabLayout[] GetDefaultRibbonTabLayouts();
        IRibbonTab[] GetTabs();
        void LaunchCustomizeRibbonAction();
        void ResetRibbonToDefault();
        void SaveLayout();
    }
}
