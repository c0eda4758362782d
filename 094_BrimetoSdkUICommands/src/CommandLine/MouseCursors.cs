namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// The cursors the command-line commands pick with (written from the offset-line command's call).
    /// </summary>
    internal static class MouseCursors
    {
        /// <summary>Picking the line to offset.</summary>
        public const CursorStyle OffsetLine = CursorStyle.PickEntityCursor;
    }
}
