// Stand-in for Brimeto.Vce.Geometry.LeastSquaresMethod.Projection of the host application's SDK: the plane a least-squares design fits its line in.
namespace Brimeto.Vce.Geometry.LeastSquaresMethod
{
    public enum Projection
    {
        /// <summary>The plan (X, Y); the profile is fitted afterwards along the plan line.</summary>
        Horizontal
    }
}
