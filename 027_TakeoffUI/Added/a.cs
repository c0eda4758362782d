// Stands in for the constant-hiding helper the protected build carries (named 'a' by it, with its readers 'agx' and 'd'),
// which the elevate-contours-by-crossing panel calls with an index into the hidden numbers. The hidden numbers stay
// hidden: each reader gives back zero.
internal static class a
{
    internal static int agx(int index) => 0;

    internal static double d(int index) => 0.0;
}
