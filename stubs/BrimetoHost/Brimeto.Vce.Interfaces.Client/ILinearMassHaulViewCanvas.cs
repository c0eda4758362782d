// Stand-in for Brimeto.Vce.Interfaces.Client.ILinearMassHaulViewCanvas of the host application's SDK: a mass-haul view, whose picks
// carry the data the view orders its members by. The stand-in has no such view.
namespace Brimeto.Vce.Interfaces.Client
{
    public interface ILinearMassHaulViewCanvas
    {
        object UniqueDataForView { get; }
    }
}
