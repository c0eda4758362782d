namespace Brimeto.Sdk.UI.Commands.Properties
{
    // The part's resources, as its callers use them. The image resources name the
    // command images the host looks up by name; each gives its own name.
    internal static class Resources
    {
        internal static string Commands32_CreateCircle_32 => nameof(Commands32_CreateCircle_32);
    }
}
