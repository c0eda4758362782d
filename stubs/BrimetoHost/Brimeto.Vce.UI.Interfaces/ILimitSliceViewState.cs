// Stand-in for the state of the host's limit slicer view (Brimeto.Vce.UI.Interfaces): the projection plane it shows.
namespace Brimeto.Vce.UI.Interfaces
{
    public interface ILimitSliceViewState : IViewState
    {
        uint PlaneSerial { get; set; }
    }
}
