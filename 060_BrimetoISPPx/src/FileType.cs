namespace Brimeto.IS.PPx
{
    /// <summary>
    /// Enum type for the type of the file that is submitted by the client.
    /// </summary>
    public enum FileType : byte
    {
        /// <summary>
        /// User input file that's sent to the service in order to be processed.
        /// </summary>
        UserInput,

        /// <summary>
        /// Energy Visualization Reporting Standard file, that's generated from the result of the post-processing.
        /// </summary>
        GVRS,

        /// <summary>
        /// Human or machine readable report file, that's generated from the result of the post-processing collecting
        /// all quality information for both the post-processing and the CODE-BIAS calibration (if applicable).
        /// </summary>
        Report
    }
}
