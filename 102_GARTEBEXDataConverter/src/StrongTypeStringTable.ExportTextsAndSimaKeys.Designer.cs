namespace GARTEBEX.Data.Converter {

    // The strings the files use that the generated part above does not hold, and the option keys and
    // property names the SIMA importer compares against (constants, as its switch needs).
    internal partial class StrongTypeStringTable {

        /// <summary>
        ///   Looks up a localized string similar to Exports points and alignments to a SIMA file..
        /// </summary>
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The line could not be joined into one line..
        /// </summary>
        internal static string UnityLine_Error {
            get {
                return ResourceManager.GetString("UnityLine_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The export input data is not Dorsatra export data..
        /// </summary>
        internal static string DorsatraDataExporter_ExportInputDataArgumentException {
            get {
                return ResourceManager.GetString("DorsatraDataExporter_ExportInputDataArgumentException", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Entities that cannot be exported.
        /// </summary>
        internal static string Dorsatra_Export_Message_NotSupportedWarningTitle {
            get {
                return ResourceManager.GetString("Dorsatra_Export_Message_NotSupportedWarningTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TrendPoint.zip.
        /// </summary>
        internal static string ExportToTrendPoint_ZipOutputFile {
            get {
                return ResourceManager.GetString("ExportToTrendPoint_ZipOutputFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The exported files could not be zipped..
        /// </summary>
        internal static string ExportToTrendPoint_ZipFailure {
            get {
                return ResourceManager.GetString("ExportToTrendPoint_ZipFailure", resourceCulture);
            }
        }

        /// <summary>Property whose value renames points with a taken name.</summary>
        internal const string RenameTag = "PointSameName";

        /// <summary>Property whose value names points without a name.</summary>
        internal const string RenameValue = "PointNoName";

        /// <summary>Property choosing where cross sections go.</summary>
        internal const string ImportCrossSectionTag = "CrossSectionAlignment";

        /// <summary>Property naming the alignment cross sections go to.</summary>
        internal const string ImportCrossSectionValue = "AlignmentSerialNumber";

        /// <summary>Option key of the scanner-circle import.</summary>
        internal const string SimaImport_Option_ImportClotho = "SimaImport.ImportScannerCircle";

        /// <summary>Option key of the point import.</summary>
        internal const string PointSameNamevalue = "SimaImport.ImportPoint";

        /// <summary>Option key of what points with a taken name are given.</summary>
        internal const string PointSameNameSameName = "SimaImport.PointSameName";

        /// <summary>Option key of what points without a name are given.</summary>
        internal const string PointSameNameNoNamevalue = "SimaImport.PointNoName";

        /// <summary>Option key of the alignment import.</summary>
        internal const string ImportAlignment = "SimaImport.ImportAlignment";

        /// <summary>Option key of the side-stake import.</summary>
        internal const string ImportSideStake = "SimaImport.ImportSideStake";

        /// <summary>Option key of the cross-section import.</summary>
        internal const string ImportCrossSection = "SimaImport.ImportCrossSection";

        /// <summary>Option key of where cross sections go.</summary>
        internal const string CrossSectionAlignment = "SimaImport.CrossSectionAlignment";
    }
}
