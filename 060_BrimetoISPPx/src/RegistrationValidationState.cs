namespace Brimeto.IS.PPx
{
    /// <summary>
    ///     Indicates the validation state of a particular registration field.
    /// </summary>
    public enum RegistrationValidationState
    {
        /// <summary>
        ///     Validation for this field was successful.
        /// </summary>
        Ok,

        /// <summary>
        ///     A value for this field was not supplied or was left empty, but this field is mandatory.
        /// </summary>
        MandatoryValueMissing,

        /// <summary>
        ///     The value validation function for a certain registration field failed. For example, an e-mail address
        ///     was not correctly formed (did not contain an at sign "@", or no Internet domain name was supplied).
        /// </summary>
        ValueValidationFailed
    }
}
