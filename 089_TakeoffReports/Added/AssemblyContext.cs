// The part's resource-string lookup, which its files call. The protected build loads its resource manager
// from a hidden embedded assembly; that stays out (nothing is decoded). This looks the key up in the part's own string
// table and, when the key is not there, gives back a not-found message (or null when none is asked for).
using System.Resources;

namespace Takeoff.Reports
{
    internal static class AssemblyContext
    {
        public static string GetResourceString(string key, bool rum = true)
        {
            string value = null;
            try
            {
                value = Strings.ResourceManager.GetString(key, Strings.Culture);
            }
            catch (MissingManifestResourceException)
            {
            }
            return value ?? (rum ? "Missing resource: " + key : null);
        }
    }
}
