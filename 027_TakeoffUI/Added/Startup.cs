// The commands the part registers, by the names the areas-of-interest panel runs them under (the standard area of
// interest is digitized by the define-area-of-interest command, which takes the area's name).
namespace Takeoff.UI
{
    internal static class Startup
    {
        internal static class StandardAoi
        {
            internal static class CommandStruc
            {
                internal static string UniqueIndex => new DefineAreaOfInterest2().Key;
            }
        }
    }
}
