// The calculators' geometric constants: the factor an arc's radius is taken
// at, the zero a signed offset is compared with, and the length below which two centres count as one.
internal static class B
{
    internal const double A = 1.0;

    internal const double G = 0.0;

    internal const double Tolerance = Brimeto.Vce.Geometry.Constants.Tolerance.ModelAccuracy;
}
