// 089's own missing constants of Utilities, named by its callers: the sentinel its summaries start their raw numbers at
// before a value is known, and the tolerance two reported areas and volumes are taken as equal within.
namespace Takeoff.Reports
{
    public static partial class Utilities
    {
        public const double OneMillion = 1000000.0;

        public const double c_floatPrecision = 1e-6;
    }
}
