// 089's resource keys under the names some of its files give them (Res.Texts.X names the string-table key X).
namespace Takeoff.Reports
{
    internal static class Res
    {
        internal static class Texts
        {
            public const string AccessoryLen = "AccessoryLen";
            public const string LinearLength = "LinearLength";
        }
    }
}
