using System;
using System.Linq;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Implementations of KeyworldObservableExtensions.
    /// </summary>
    public static class KeywordObservableExtensions
    {
        /// <summary>
        /// Gets the localized last keyword from all available keyword groups. 
        /// Except for keywords in toggle groups which is a special case. When the last keyword is in a toggle group, 
        /// then may be a need to state the keyword literally on the value and state for which it is toggled to.
        /// </summary>
        /// <param name="observable">The observable.</param>
        public static string GetLocalizedStringFromLastKeyword(this IKeywordObservable observable)
        {
            if (observable.LastKeyword == null)
            {
                return null;
            }

            IKeywordGroup group = observable.KeywordGroups.FirstOrDefault(g => g.Keywords.Any(keyword => keyword.IsEqualTo(observable.LastKeyword)));

            if (group == null || !group.IsToggleGroup)
            {
                return observable.LastKeyword.LocalizedString;
            }

            if (observable.LastKeyword.Equals(group.CurrentKeyword) && group.Keywords.Length == 1)
            {
                return string.Format(StringTable.KeywordObservableExtensions_GetLocalizedStringFromLastKeyword__0__toggled_Off_, observable.LastKeyword.LocalizedString);
            }

            if (observable.LastKeyword.Equals(group.CurrentKeyword))
            {
                return string.Format(StringTable.KeywordObservableExtensions_GetLocalizedStringFromLastKeyword__0__toggled_On_, observable.LastKeyword.LocalizedString);
            }

            return observable.LastKeyword.LocalizedString;
        }
    }
}
