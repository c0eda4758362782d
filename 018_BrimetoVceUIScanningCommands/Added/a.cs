// Stands in for the constant-hiding helper the protected build carries (named 'a' by it, with its readers 'aox',
// 'aou' and 'aow'), which the pairwise registration panel calls with an index into the hidden numbers. The hidden numbers
// stay hidden: each reader gives back zero.
internal static class a
{
    internal static double aox(int index) => 0.0;

    internal static int aou(int index) => 0;

    internal static float aow(int index) => 0f;
}
