/*
 * A second strongly typed Resources class holds exporter-related strings: format descriptions, the
 * reading, validating and writing step texts, and NothingToExport. It reads its own table,
 * Brimeto.Vce.Data.TSF.Resources, which is separate from the Properties table. Inside this
 * namespace an unqualified Resources means this class, so the importer writes Properties.Resources
 * to reach the other one. Lookups go through one lazily created ResourceManager with a shared
 * culture that can be set.
 */
namespace Brimeto.Vce.Data.TSF
{
    using global::System.Diagnostics.CodeAnalysis;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // ReferenceEquals ignores any overloaded equality. The manager is built on first
                // use and cached in the static field that every property shares.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource's manifest name, or the first
                    // lookup throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brimeto.Vce.Data.TSF.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, so lookups use the current UI culture. Assigning it affects every
        /// property in this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string e57ExporterDescription
        {
            get
            {
                // Every read does a fresh lookup, with no caching here beyond what ResourceManager
                // keeps.
                return ResourceManager.GetString("e57ExporterDescription", resourceCulture);
            }
        }

        internal static string LasExporterDescription
        {
            get
            {
                return ResourceManager.GetString("LasExporterDescription", resourceCulture);
            }
        }

        internal static string LazExporterDescription
        {
            get
            {
                return ResourceManager.GetString("LazExporterDescription", resourceCulture);
            }
        }

        /// <summary>
        /// Returns null instead of throwing when no table for the culture has this key.
        /// </summary>
        internal static string NothingToExport
        {
            get
            {
                return ResourceManager.GetString("NothingToExport", resourceCulture);
            }
        }

        internal static string PTSExporterDescription
        {
            get
            {
                return ResourceManager.GetString("PTSExporterDescription", resourceCulture);
            }
        }

        internal static string ReadingPointCloud
        {
            get
            {
                return ResourceManager.GetString("ReadingPointCloud", resourceCulture);
            }
        }

        internal static string ValidatingE57File
        {
            get
            {
                return ResourceManager.GetString("ValidatingE57File", resourceCulture);
            }
        }

        internal static string WritingE57File
        {
            get
            {
                return ResourceManager.GetString("WritingE57File", resourceCulture);
            }
        }

        internal static string WritingLASFile
        {
            get
            {
                return ResourceManager.GetString("WritingLASFile", resourceCulture);
            }
        }

        internal static string WritingPTSFile
        {
            get
            {
                // Like every key here it matches its property name, so renaming either one breaks
                // the lookup.
                return ResourceManager.GetString("WritingPTSFile", resourceCulture);
            }
        }
    }
}
