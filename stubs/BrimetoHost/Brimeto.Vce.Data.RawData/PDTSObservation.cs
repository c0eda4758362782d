// Stand-in for Brimeto.Vce.Data.RawData.PDTSObservation of the host application's SDK: the reductions of a total-station observation: horizontal distance and height difference from the slope distance and the zenith angle (radians), and their precisions from the standard deviation of the distance.
namespace Brimeto.Vce.Data.RawData
{
    public static class PDTSObservation
    {
        public static void ComputeHorizontalDistanceAndDeltaElevation(Brimeto.Vce.Core.Components.Project project, RDTSObservation obs, out double horizontalDistance, out double deltaElevation)
        {
            horizontalDistance = obs.EDMDistance * System.Math.Sin(obs.VtCircleReading);
            deltaElevation = obs.EDMDistance * System.Math.Cos(obs.VtCircleReading);
        }

        public static void ComputeHorizontalAndVerticalPrecision(Brimeto.Vce.Core.Components.Project project, RDTSObservation obs, ref double horizontalPrecision, ref double verticalPrecision)
        {
            horizontalPrecision = System.Math.Abs(obs.DistStdDev * System.Math.Sin(obs.VtCircleReading));
            verticalPrecision = System.Math.Abs(obs.DistStdDev * System.Math.Cos(obs.VtCircleReading));
        }
    }
}
