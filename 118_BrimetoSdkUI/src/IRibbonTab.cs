/*
 * A ribbon tab with key, display name, visibility and license flag. It is change-notifying and can
 * also act as its own equality comparer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Brimeto.Sdk.UI
{
    public interface IRibbonTab: INotifyPropertyChanged, IEquatable<IRibbonTab>, IEqualityComparer<IRibbonTab>
    {
        string Key { get; }
        string DisplayName { get; }
        bool IsVisible { get; set; }
        bool IsLicensed { get; set; }
    }
}
