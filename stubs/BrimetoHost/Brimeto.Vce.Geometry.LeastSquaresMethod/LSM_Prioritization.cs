// Stand-in for Brimeto.Vce.Geometry.LeastSquaresMethod.LSM_Prioritization of the host application's SDK: what a least-squares design ranks its fitting strategies by.
namespace Brimeto.Vce.Geometry.LeastSquaresMethod
{
    public enum LSM_Prioritization
    {
        /// <summary>The longest elements (mean element length) first.</summary>
        PrimalLength
    }
}
