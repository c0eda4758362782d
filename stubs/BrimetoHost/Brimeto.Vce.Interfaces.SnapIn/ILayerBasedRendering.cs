// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ILayerBasedRendering of the host application's SDK: a view filter's display setting for one layer.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public interface ILayerBasedRendering
    {
        uint LayerSerial { get; }
        bool Visible { get; set; }
    }
}
