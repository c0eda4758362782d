namespace Brimeto.IS.PPx
{
    /// <summary>
    ///     Enumerates the result values for a registration operation.
    /// </summary>
    public enum RegistrationResult
    {
        /// <summary>
        ///     Registration or validation was successful.
        /// </summary>
        Ok,

        /// <summary>
        ///     Validation was successful, but some fields in the registration data did not pass the validation. Refer to
        ///     the <see cref="Messages.RegistrationResponseMessage.ValidationStates" /> property for detailed information
        ///     about the validation errors.
        /// </summary>
        ValidationFailed,

        /// <summary>
        ///     The authorization system is currently unavailable. Authorization checks cannot be performed.
        /// </summary>
        AccountingNotAvailable,

        /// <summary>
        ///     The underlying authorization interface has rejected the credentials.
        /// </summary>
        AuthorizationFailed,

        /// <summary>
        ///     An error occurred in the post-processing service. Please contact the service administrators.
        /// </summary>
        InternalError
    }
}
