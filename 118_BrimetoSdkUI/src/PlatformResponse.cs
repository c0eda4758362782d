namespace Brimeto.Sdk.UI
{
    /// <summary>
    ///     Represents the response from a wrapper control command
    /// </summary>
    public partial class PlatformResponse<TValueType, TControlType> : IPlatformResponse<TValueType, TControlType>
        where TControlType : ICustomControl
    {
        /// <summary>
        ///     The status of the response from the wrapper control command
        /// </summary>
        public ResponseStatus Status { get; set; }

        /// <summary>
        ///     The value returned by the wrapper control
        /// </summary>
        public TValueType Value { get; set; }

        /// <summary>
        ///     If a keyword was selected, this value contains that selection
        /// </summary>
        public IKeyword Keyword { get; set; }

        /// <summary>
        ///     The control which created this response
        /// </summary>
        public TControlType Control { get; set; }
    }
}
