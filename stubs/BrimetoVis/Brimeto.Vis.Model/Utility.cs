// Stand-in for the host's Vis SDK: small helpers.
namespace Brimeto.Vis.Model
{
    public static class Utility
    {
        public static void Swap<T>(ref T a, ref T b)
        {
            T c = a;
            a = b;
            b = c;
        }
    }
}
