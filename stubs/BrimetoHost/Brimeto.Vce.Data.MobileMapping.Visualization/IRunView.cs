// Stand-in for Brimeto.Vce.Data.MobileMapping.Visualization.IRunView of the host application's SDK: a view of a run's
// pictures: how many frames the run has and the one shown.
namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public interface IRunView
    {
        int RunFrameCount { get; }

        int RunFrameId { get; }

        /// <summary>How the view shows the run, and the side it looks to.</summary>
        MobileMappingRunVisualizationMode VisualizationMode { get; set; }

        ObliqueCameraOrientation Side { get; set; }

        /// <summary>The run and time the view shows.</summary>
        CarrierRun CarrierRun { get; }

        /// <summary>Turns the view to the camera image of the time shown.</summary>
        void CenterOnCameraImage();
    }
}
