using EVNETO.GUI;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.PageObject
{
    /// <summary>
    /// Column names of imported tables against attribute keys. FormatColumnsName gives the plain
    /// key form of a name (trimmed, upper case); TranslateColumnsName also turns a symbol
    /// attribute's prompt (from the master DB) into its tag. A name that is neither a tag nor a
    /// prompt comes back in its plain form from both.
    /// </summary>
    public static class AttributeKey
    {
        private static Dictionary<string, string> _promptToTag;

        public static string FormatColumnsName(string name)
        {
            return (name ?? string.Empty).Trim().ToUpperInvariant();
        }

        public static string TranslateColumnsName(string name)
        {
            if (_promptToTag == null)
            {
                _promptToTag = new Dictionary<string, string>();
                foreach (var pair in FormPageSort.ATTRIBUTE_DICTIONARY.Where(p => !string.IsNullOrEmpty(p.Value)))
                {
                    if (!_promptToTag.ContainsKey(pair.Value.Trim())) { _promptToTag[pair.Value.Trim()] = pair.Key; }
                }
            }
            var key = (name ?? string.Empty).Trim();
            return _promptToTag.TryGetValue(key, out var tag) ? FormatColumnsName(tag) : FormatColumnsName(key);
        }
    }
}
