namespace Takeoff.Reports
{
    /// <summary>
    /// Enumerates the various report style types
    /// </summary>
    public enum TakeoffReportStyle
    {
        /// <summary>
        /// Indicates that this is a concise report
        /// </summary>
        Concise, //0

        /// <summary>
        /// Indicates that this is an explanatory report
        /// </summary>
        Explanatory, //1

        /// <summary>
        /// Indicates that this is an excel report
        /// </summary>
        Excel, //2

        /// <summary>
        /// This is just like Excel, but with a different table alignment.
        /// </summary>
        ExcelConcise, //3

        /// <summary>
        /// This is just one page, one volume per region per surface.
        /// </summary>
        Condensed, //4

        /// <summary>
        /// This is a customly created excel report (to be used with the takeoff report wizard).
        /// </summary>
        CustomExcel, //5

        /// <summary>
        /// This is a customly created docx report (to be used with the takeoff report wizard).
        /// </summary>
        CustomDocx, //6

        /// <summary>
        /// The page layouts the custom report writer names.
        /// </summary>
        TakeoffReportStyle_Landscape, //7
        TakeoffReportStyle_Portrait, //8
        // The earthwork and topsoil report with its combined summary, as the report flow
        // (ReportDataGenerator.ReportGeneration) names it.
        Combined,
        // The names 027's takeoff report panel gives the styles (its version of this list): aliases on the styles above;
        // Summary has no counterpart here.
        Standard = Concise,
        Detailed = Explanatory,
        ExcelStandard = Excel,
        ExcelDetailed = ExcelConcise,
        GenericExcel = CustomExcel,
        Summary = Combined + 1
    }
}
