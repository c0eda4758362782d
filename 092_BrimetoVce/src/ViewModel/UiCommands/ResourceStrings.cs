namespace Brimeto.Vce.ViewModel.UiCommands
{
    /// <summary>Image names of the module's commands.</summary>
    internal static class ResourceStrings
    {
        internal const string unlinkUnlinkPoints = "unlinkUnlinkPoints";
    }
}
