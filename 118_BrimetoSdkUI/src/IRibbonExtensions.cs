using System;

namespace Brimeto.Sdk.UI
{
    using System.Linq;

    /// <summary>
    /// Equality helpers for ribbon layouts and tabs, comparing keys ordinally and tab sets without
    /// regard to order.
    /// </summary>
    public static class IRibbonExtensions
    {
        /// <summary>
        /// Check if the ribbon tab layout is equal another ribbon tab layout.
        /// </summary>
        /// <param name="ribbonTabLayout">The first ribbon tab layout.</param>
        /// <param name="otherRibbonTabLayout">The second ribbon tab layout.</param>
        /// <returns>
        /// <c>true</c> if the first ribbontablayout is the same as the second ribbontablayout.
        /// </returns>
        public static bool IsEqual(
            this IRibbonTabLayout ribbonTabLayout,
            IRibbonTabLayout otherRibbonTabLayout)
        {
            if (otherRibbonTabLayout == null)
            {
                return false;
            }

            // Counts must match first, because the All/Any check below only proves each tab here
            // has a match there.
            if (otherRibbonTabLayout.Tabs.Count() != ribbonTabLayout.Tabs.Count())
            {
                return false;
            }

            if (otherRibbonTabLayout.IsCustom != ribbonTabLayout.IsCustom)
            {
                return false;
            }

            // Order is ignored, and duplicates are not paired one to one, so layouts [A, A, B] and
            // [A, B, B] compare equal.
            if (!ribbonTabLayout.Tabs
                .All(a => otherRibbonTabLayout.Tabs
                    .Any(a.IsEqual)))
            {
                return false;
            }

            // Key comparison is case-sensitive, unlike keyword comparison.
            return string.Equals(ribbonTabLayout.Key, otherRibbonTabLayout.Key, StringComparison.Ordinal);
        }

        /// <summary>
        /// Check if the ribbon tab is equal another ribbon tab.
        /// </summary>
        /// <param name="tab">The first ribbon tab.</param>
        /// <param name="otherTab">The second ribbon tab.</param>
        /// <returns>
        /// <c>true</c> if the first ribbon tab is the same as the second ribbontab.
        /// </returns>
        public static bool IsEqual(
            this IRibbonTab tab,
            IRibbonTab otherTab)
        {
            // No null check on otherTab here, so a null tab throws rather than returning false.
            if (tab.IsVisible != otherTab.IsVisible)
            {
                return false;
            }

            if (tab.IsLicensed != otherTab.IsLicensed)
            {
                return false;
            }
            // Visibility, licensing and key must all match; any other tab properties are not
            // compared.
            return string.Equals(tab.Key, otherTab.Key, StringComparison.Ordinal);
        }
    }
}
