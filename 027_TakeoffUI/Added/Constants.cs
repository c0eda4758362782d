// 027's own key suffixes, which its commands join to their keys to look up their names and captions; the other commands
// of the part write the same lookups with ".CommandName" and ".Caption".
namespace Takeoff.UI
{
    internal static class Constants
    {
        public const string CommandNameSuffix = ".CommandName";

        public const string CaptionSuffix = ".Caption";
    }
}
