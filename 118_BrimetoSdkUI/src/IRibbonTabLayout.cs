/*
 * A named ribbon tab layout holding its tabs and its custom and non-standard flags, with change
 * notification and equality.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Brimeto.Sdk.UI
{
    public interface IRibbonTabLayout : INotifyPropertyChanged, IEquatable<IRibbonTabLayout>
    {
        string Key { get; }
        bool IsCustom { get; }
        bool IsNonStandard { get; }
        string Name { get; }
        IEnumerable<IRibbonTab> Tabs { get; }
    }
}
