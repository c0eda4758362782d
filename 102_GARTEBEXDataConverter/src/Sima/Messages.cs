namespace GARTEBEX.Data.Converter.Sima
{
    /// <summary>
    /// Texts of the SIMA exporter's messages.
    /// </summary>
    internal static class Messages
    {
        /// <summary>
        /// {0} in UnauthorizedAccess is the file name; in SurfaceNotFound and SurfaceNotFoundInXS,
        /// {0} is the alignment and {1} the surface.
        /// </summary>
        internal static string NotExportData => "The export input data is not SIMA export data.";
        internal static string UserStationsUndo => "Store user stations";
        internal static string UnauthorizedAccess => "The file {0} cannot be written: access is denied.";
        internal static string NoAlignmentViews => "Points can only be exported together with an alignment.";
        internal static string SurfaceMissing => "Select a surface to export the ground profile or cross sections.";
        internal static string ExportSingleAlignment => "Select exactly one alignment to export the ground profile or cross sections.";
        internal static string SurfaceNotFound => "The profile of alignment {0} holds no profile of surface {1}.";
        internal static string SurfaceNotFoundInXS => "The cross sections of alignment {0} hold no cross section of surface {1}.";
        /// <summary>
        /// Starts with a space because it is appended directly after the problem text.
        /// </summary>
        internal static string ConfirmationSuffix => " Continue anyway?";
        /// <summary>
        /// {0} takes the listed problems with no separator of its own.
        /// </summary>
        internal static string ConfirmationText => "The export found problems:{0}";
    }
}
