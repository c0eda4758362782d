namespace Brimeto.IS.PPx.Constants
{
    /// <summary>
    /// These prefixes are plain text markers; the values that follow each marker are read by
    /// matching the exact string, so changing any character breaks the recognition.
    /// </summary>
    public static class CodeBiasCalibrationConstants
    {
        /// <summary>
        ///     This signalizes the OCLF, that the request is a code bias file processing request
        /// </summary>
        public static readonly string PrefixForStationCode = @"|~|STNCODE:";

        /// <summary>
        ///     This signalizes the OCLF, that the request is a code bias file processing request
        /// </summary>
        public static readonly string PrefixForFirmwareVersion = @"|~|RCV#FW#VER:";

        /// <summary>
        ///     This signalizes the OCLF, that the request is a code bias file processing request
        /// </summary>
        public static readonly string PrefixForCoordinates = @"|~|COO#XYZ:";
    }
}
