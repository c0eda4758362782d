// Stand-in for Brimeto.Sdk.Interfaces.RenderPointCloudMode of the host application's SDK: what point clouds are coloured by
// (the value the render commands hand the rendering engine's options command).
namespace Brimeto.Sdk.Interfaces
{
    public enum RenderPointCloudMode
    {
        TrueColor,
        ColorCodedElevation,
        ColorCodedIntensity
    }
}
