// 027's own resource-string lookup, which its files call. The protected build loads its resource manager from a hidden
// embedded assembly; that stays out (nothing is decoded). This looks the key up in the part's own string table and,
// when the key is not there, gives back a not-found message (or null when none is asked for).
using System.Resources;

namespace Takeoff.UI
{
    internal static class AssemblyContext
    {
        public static string GetResourceString(string key, bool translate = true)
        {
            string value = null;
            try
            {
                value = StringTable.ResourceManager.GetString(key);
            }
            catch (MissingManifestResourceException)
            {
            }
            return value ?? (translate ? "Missing resource: " + key : null);
        }

        /// <summary>The prefix the protected build gives its hidden resource names (the boring log panel adds an offset to
        /// it). It stays hidden: empty here, so such a name is only its offset and is found in no table.</summary>
        internal static readonly string m = string.Empty;
    }
}
