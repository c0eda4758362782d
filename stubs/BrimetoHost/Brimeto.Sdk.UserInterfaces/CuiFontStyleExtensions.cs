// Stand-in for the host application's font-style helpers (Brimeto.Sdk.UserInterfaces): a plain in-memory version with only the members the parts call.
namespace Brimeto.Sdk.UserInterfaces
{
    public static class CuiFontStyleExtensions
    {
        /// <summary>Whether the style includes bold.</summary>
        public static bool IsBold(this CuiFontStyle style) => (style & CuiFontStyle.Bold) == CuiFontStyle.Bold;
    }
}
