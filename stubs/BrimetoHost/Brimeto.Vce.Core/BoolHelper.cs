// Stand-in for Brimeto.Vce.Core.BoolHelper of the host application's SDK: a flag as the command settings store it.
namespace Brimeto.Vce.Core
{
    public static class BoolHelper
    {
        public static string Serialize(bool value) => value ? "1" : "0";
        public static bool Deserialize(string value) => value == "1" || string.Equals(value, "true", System.StringComparison.OrdinalIgnoreCase);
    }
}
