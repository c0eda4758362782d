namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The path geometries the tree views of the commands dialogs draw their expander arrows with (no file holds them).
    /// </summary>
    internal static class CommandsDialogResources
    {
        /// <summary>A triangle pointing down: the item is expanded.</summary>
        public static string DownArrowGeometry => "M 0,0 L 8,0 L 4,4 Z";

        /// <summary>A triangle pointing up: the item is collapsed.</summary>
        public static string UpArrowGeometry => "M 0,4 L 8,4 L 4,0 Z";
    }
}
