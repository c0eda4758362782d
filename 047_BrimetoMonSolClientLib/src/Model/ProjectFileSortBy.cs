namespace Brimeto.MonSol.ClientLib.Model
{
    /// <summary>
    /// An enum for data sorting of tables in API Responses for ProjectFile
    /// </summary>
    internal enum ProjectFileSortBy
    {
        /// <summary>
        /// The name of the File to sort the data.
        /// </summary>
        FileName,
        /// <summary>
        /// The type of File to filter the Files: "DXF","PRJ","CSV","DXL" .
        /// </summary>
        FileType,
        /// <summary>
        /// The Created Date in UTC time to filter the files created during a certain time range
        /// </summary>
        CreatedDateUTC
    }
}
