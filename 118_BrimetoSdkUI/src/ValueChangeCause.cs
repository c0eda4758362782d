namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The names under which the GARTEBEX commands and the mobile-mapping registration compare
    /// <see cref="ValueChangedEventArgs.Cause"/>: each is an <see cref="InputMethod"/>.
    /// </summary>
    public static class ValueChangeCause
    {
        public const InputMethod None = InputMethod.None;

        public const InputMethod Pick = InputMethod.Pick;

        public const InputMethod Picked = InputMethod.Pick;

        public const InputMethod EnterKey = InputMethod.Keyboard;

        public const InputMethod KeyboardInput = InputMethod.Keyboard;

        public const InputMethod DragDrop = InputMethod.DragDrop;
    }
}
