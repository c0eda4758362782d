// The part's name-mangled constants holder as the command helpers call it: a
// length below which two elevations are the same, and the bound below which an elevation counts as defined.
internal static class ColorExtensions
{
    internal const double bbh = Brimeto.Vce.Geometry.Constants.Tolerance.ModelAccuracy;

    internal const double bbk = double.MaxValue;
}
