// Stand-in for Brimeto.Vce.Data.MobileMapping.Visualization.ObliqueCameraOrientation of the host application's SDK: where a
// run's oblique camera looks.
namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public enum ObliqueCameraOrientation
    {
        Invalid,
        Front,
        Back,
        SideLeft,
        SideRight,
        Immersion,
        Rear = Back
    }
}
