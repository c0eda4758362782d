// Stand-in for Brimeto.Vce.Geometry.Eps of the host application's SDK: the geometric tolerances (values chosen: a length below
// Coincident is none, two stations closer than Station are one).
namespace Brimeto.Vce.Geometry
{
    public static class Eps
    {
        public const double Coincident = 1e-6;
        public const double Station = 1e-4;
    }
}
