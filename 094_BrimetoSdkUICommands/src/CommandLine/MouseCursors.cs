namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// The cursors the command-line commands pick with (as the offset-line command uses them).
    /// </summary>
    internal static class MouseCursors
    {
        /// <summary>Picking the line to offset.</summary>
        public const CursorStyle OffsetLine = CursorStyle.PickEntityCursor;
    }
}
