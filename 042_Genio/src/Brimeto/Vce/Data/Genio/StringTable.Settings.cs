namespace Brimeto.Vce.Data.Genio
{
    /// <summary>
    /// The strings of the exporter settings, looked up in the same table by their own names.
    /// </summary>
    internal partial class StringTable
    {
        /// <summary>
        /// Each property looks its string up by its own name, so the literal must match the
        /// resource key exactly. A missing key returns null rather than throwing.
        /// </summary>
        internal static string RegistryExportFormat {
            get {
                return ResourceManager.GetString("RegistryExportFormat", resourceCulture);
            }
        }

        internal static string ExporterSettingsDefaultGenioExtension {
            get {
                return ResourceManager.GetString("ExporterSettingsDefaultGenioExtension", resourceCulture);
            }
        }

        internal static string ExporterSettingsDefaultLandXmlExtension {
            get {
                return ResourceManager.GetString("ExporterSettingsDefaultLandXmlExtension", resourceCulture);
            }
        }

        internal static string ExporterSettingsConverter_InvalidFormat {
            get {
                return ResourceManager.GetString("ExporterSettingsConverter_InvalidFormat", resourceCulture);
            }
        }
    }
}
