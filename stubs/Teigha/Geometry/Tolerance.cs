// Stand-in for the CAD library's Teigha.Geometry.Tolerance: equality tolerances for geometry.
namespace Teigha.Geometry
{
    [System.Serializable]
    public struct Tolerance
    {
        public Tolerance(double equalVector, double equalPoint)
        {
            EqualVector = equalVector;
            EqualPoint = equalPoint;
        }

        public double EqualVector { get; }
        public double EqualPoint { get; }

        public static Tolerance Global { get; set; } = new Tolerance(1e-10, 1e-10);
    }
}
