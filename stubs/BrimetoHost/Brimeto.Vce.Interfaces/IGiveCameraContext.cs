// Stand-in for Brimeto.Vce.Interfaces.IGiveCameraContext of the host application's SDK: a view that tells a snap where its camera looks from.
namespace Brimeto.Vce.Interfaces
{
    public interface IGiveCameraContext
    {
    }
}
