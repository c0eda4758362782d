namespace Brimeto.Vce.ViewModel.UiCommands
{
    /// <summary>Image names of the module's commands (no first-commit file holds them).</summary>
    internal static class ResourceStrings
    {
        internal const string unlinkUnlinkPoints = "unlinkUnlinkPoints";
    }
}
