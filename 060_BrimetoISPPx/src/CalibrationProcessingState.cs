namespace Brimeto.IS.PPx
{
    /// <summary>
    /// Unlike most enums in this contract this one has the default int base type, so its serialized
    /// size differs from the short-based CalibrationApprovalState.
    /// </summary>
    public enum CalibrationProcessingState
    {
        /// <summary>
        ///     Calibration processing isn't started yet
        /// </summary>
        None = 0,

        /// <summary>
        ///     Calibration file (if it's necessary) has been successfully downloaded
        /// </summary>
        Processing = 1,

        /// <summary>
        ///     Calibration processing has successfully been finished
        /// </summary>
        ProcessingFinished = 2,

        /// <summary>
        ///     Calibration processing failed
        /// </summary>
        ProcessingFailed = 3,

        /// <summary>
        ///     No calibration was done (optional or not requested)
        /// </summary>
        ProcessingSkipped = 4
    }
}
