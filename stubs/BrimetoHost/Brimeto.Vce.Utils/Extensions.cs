// Stand-in for Brimeto.Vce.Utils.Extensions of the host application's SDK: its number helpers (members the parts call).
namespace Brimeto.Vce.Utils
{
    public static class Extensions
    {
        /// <summary>Whether the number is no usable value: infinite or not a number.</summary>
        public static bool IsInfinityOrNaN(this double value) => double.IsNaN(value) || double.IsInfinity(value);
    }
}
