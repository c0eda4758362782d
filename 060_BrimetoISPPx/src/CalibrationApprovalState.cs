namespace Brimeto.IS.PPx
{
    /// <summary>
    ///     Enum type for the actual approval state of a code bias calibration
    /// </summary>
    public enum CalibrationApprovalState : short
    {
        /// <summary>
        ///     The default, undefined state of a requested entry
        /// </summary>
        None = 0,

        /// <summary>
        ///     The approval of operator is needed, but the system has not evaluated the eligibility of the
        ///     entry
        /// </summary>
        Pending = 1,

        /// <summary>
        ///     The result of the calibration process is optional, so the operator can decide to use it or not
        /// </summary>
        Optional = 2,

        /// <summary>
        ///     The user must decide if the calibration should be used, regardless of the system's evaluation
        /// </summary>
        ForceApprovalByOperator = 3,

        /// <summary>
        ///     The system evaluated that the calibration results can be approved by the system
        /// </summary>
        ApprovedBySystem = 10,

        /// <summary>
        ///     The operator decided to use the calibration results
        /// </summary>
        ApprovedByOperator = 11,

        /// <summary>
        ///     The system evaluated that the calibration results can not be used
        /// </summary>
        DeniedBySystem = 20,

        /// <summary>
        ///     The operator decided not to to use the calibration results
        /// </summary>
        DeniedByOperator = 21,

        /// <summary>
        ///     The calibration processing results exist, but they are outdated (belong to an older version of the
        ///     receiver's firmware)
        /// </summary>
        Outdated = 22
    }
}
