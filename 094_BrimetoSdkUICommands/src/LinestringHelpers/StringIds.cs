// The value of the "undefined elevation" keyword.
namespace Brimeto.Sdk.UI.Commands.LinestringHelpers
{
    internal static class StringIds
    {
        internal const string UndefinedElevation = "UndefinedElevation";
    }
}
