namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The name under which the accuracy verification panel compares <see cref="ValueChangedEventArgs.Cause"/>: a value the
    /// program set from its data (an <see cref="InputMethod"/>).
    /// </summary>
    public static class ValueChangedCause
    {
        public const InputMethod Data = InputMethod.Programmatically;

        /// <summary>The name the scan georeferencing panel compares with: a value the program set.</summary>
        public const InputMethod Programmatic = InputMethod.Programmatic;
    }
}
