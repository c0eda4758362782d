namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The names under which the accuracy verification panel and 094's designer commands compare
    /// <see cref="ValueChangedEventArgs.Cause"/> (an <see cref="InputMethod"/>): a value the program set, one the user accepted.
    /// </summary>
    public static class ValueChangedCause
    {
        public const InputMethod Data = InputMethod.Programmatically;
        public const InputMethod Programmatically = InputMethod.Programmatically;
        public const InputMethod Accepted = InputMethod.Accepted;

        /// <summary>The name the scan georeferencing panel compares with: a value the program set.</summary>
        public const InputMethod Programmatic = InputMethod.Programmatic;

        /// <summary>The name the cross-section drawing panel compares with: a value typed.</summary>
        public const InputMethod ViaKeyboard = InputMethod.Keyboard;

        /// <summary>The name the boring log panel compares with: a value picked with the mouse.</summary>
        public const InputMethod Mouse = InputMethod.Mouse;
    }
}
