namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Image names of the command-line commands.
    /// </summary>
    internal static class Images
    {
        public const string Mirror_ImageName = @"Resources/32x32/MirrorObjects.bmp";
    }
}
