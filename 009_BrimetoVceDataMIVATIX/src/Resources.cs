/*
 * Each named string is fetched from one lazily built ResourceManager over the assembly's
 * "Brimeto.Vce.Data.MIVATIX.Resources" table. Every property passes its own name to Get as the
 * key, so a property's name and its key must stay identical. Get turns a missing table into null
 * instead of an exception, so callers must handle null results.
 */
namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    /// The part's resource table of LMD project record tags, file names and messages. Its .resx is in no file,
    /// so each lookup finds no text (null) until the table is supplied.
    /// </summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on first access rather than when the class loads, so merely
                // touching the class reads no resources.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Brimeto.Vce.Data.MIVATIX.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static string Get(string name)
        {
            // GetString already returns null for an unknown key. The catch covers a resource table
            // that is absent from the assembly, which would otherwise throw on every lookup.
            try { return ResourceManager.GetString(name); }
            catch (global::System.Resources.MissingManifestResourceException) { return null; }
        }

        /// <summary>
        /// Each read repeats the lookup and caches only the manager, so the text follows the
        /// current UI culture at the moment of the read.
        /// </summary>
        internal static string A010005 => Get("A010005");
        internal static string A020003 => Get("A020003");
        internal static string A020004 => Get("A020004");
        internal static string A030001 => Get("A030001");
        internal static string A040001 => Get("A040001");
        internal static string A050001 => Get("A050001");
        internal static string A080006 => Get("A080006");
        internal static string A150004 => Get("A150004");
        internal static string A150019 => Get("A150019");
        internal static string A160001 => Get("A160001");
        internal static string ALH => Get("ALH");
        internal static string LmdBlockStart => Get("LmdBlockStart");
        internal static string LmdNextRecord => Get("LmdNextRecord");
        internal static string LmdObjectHeader => Get("LmdObjectHeader");
        internal static string ProjectFileElement => Get("ProjectFileElement");
        internal static string ProjectFileNameAttribute => Get("ProjectFileNameAttribute");
        internal static string ProjectFileTypeAttribute => Get("ProjectFileTypeAttribute");
        internal static string TerrainLayerCode => Get("TerrainLayerCode");
        internal static string TerrainLayerName => Get("TerrainLayerName");
        internal static string a100019 => Get("a100019");
        internal static string sLIA => Get("sLIA");
        internal static string sPXD => Get("sPXD");
        internal static string sSIG => Get("sSIG");
        internal static string v010001 => Get("v010001");
        internal static string v020004 => Get("v020004");
        internal static string v150002 => Get("v150002");
        internal static string v150004 => Get("v150004");
        internal static string v150019 => Get("v150019");
        internal static string v150020 => Get("v150020");
        internal static string v150021 => Get("v150021");
        internal static string v150022 => Get("v150022");
        internal static string v150024 => Get("v150024");
        internal static string v150025 => Get("v150025");
        internal static string v150026 => Get("v150026");
    }
}
