// Stands in for the protected build's hidden constant tables on Utilities: s(index) (hidden strings), ya(index) and
// yd(index) (hidden numbers). The hidden values stay hidden: nothing is decoded; each placeholder gives back its index (the
// string one as its text), so the callers run, with a known wrong value.
namespace Takeoff.Reports
{
    public static partial class Utilities
    {
        internal static string s(int index) => index.ToString(System.Globalization.CultureInfo.InvariantCulture);

        internal static int ya(int index) => index;

        internal static double yd(int index) => index;
    }
}
