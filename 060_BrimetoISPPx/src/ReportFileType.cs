namespace Brimeto.IS.PPx
{
    /// <summary>
    /// An enumeration describing the file types of the report a client can order
    /// </summary>
    public enum ReportFileType : byte
    {
        /// <summary>
        /// XML type
        /// </summary>
        XML = 0,

        /// <summary>
        /// Zipped CSV type
        /// </summary>
        ZippedCSV = 1,

        /// <summary>
        /// G VRS T02 type
        /// </summary>
        GVrsT02 = 2,

        /// <summary>
        /// The entire code bias calibration approval log in CSV format.
        /// </summary>
        CbcApprovalLog = 3
    }
}
