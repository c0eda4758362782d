// Stand-in for Brimeto.Vce.Geometry.LeastSquaresMethod.ILSMStrategy of the host application's SDK: one way of fitting an alignment to surveyed points.
namespace Brimeto.Vce.Geometry.LeastSquaresMethod
{
    public interface ILSMStrategy
    {
        /// <summary>The strategy's rank by the prioritization (higher is better).</summary>
        double ComputeRank(LSM_Prioritization prioritization);

        /// <summary>The fitted plan line.</summary>
        Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg();

        /// <summary>The fitted profile (station in X, elevation in Y), or null.</summary>
        Brimeto.Vce.Geometry.PolySeg.PolySeg ComputeVerticalPolySeg();
    }
}
