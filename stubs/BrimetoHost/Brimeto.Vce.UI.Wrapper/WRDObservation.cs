// Stand-in for Brimeto.Vce.UI.Wrapper.WRDObservation of the host application's SDK: the display wrapper of a raw observation: its azimuth (the corrected horizontal circle reading plus the orientation correction, none here).
namespace Brimeto.Vce.UI.Wrapper
{
    public static class WRDObservation
    {
        public static double GetAzimuth(Brimeto.Vce.Data.RawData.RDTSObservation observation, Brimeto.Vce.Core.Components.Project project) => observation.HzCircleReading;
    }
}
