namespace GARTEBEX.Data.Converter.BellerioJobFile
{
    /// <summary>
    /// The texts the importer's errors are made of.
    /// </summary>
    public partial class ImportCmd
    {
        /// <summary>
        /// Message when the licence does not allow the conversion tool the job and XML imports need.
        /// </summary>
        private const string SurfaceExportedErrorExceptionMessage = "The conversion tool is not licensed: the file can not be imported.";

        /// <summary>
        /// Formats shared by the importer's errors.
        /// </summary>
        private static class Common
        {
            /// <summary>
            /// The error as the importer reports it: its message, as the readers' own errors do.
            /// </summary>
            internal const string IMPORT_ERROR_STRING = "{0}";
        }
    }
}
