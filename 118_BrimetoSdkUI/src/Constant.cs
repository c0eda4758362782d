namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The characters the designer converters write between and after the values of a list.
    /// </summary>
    internal static class Constant
    {
        /// <summary>Put between two values of a list written as text.</summary>
        public const char ArrayDelimiter = ',';

        /// <summary>Ends a line of a list written as text.</summary>
        public const char CR = '\r';
    }
}
