// Stand-in for the host application's SDK: the plain display setting of one layer in a view filter.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public class LayerBasedRendering : ILayerBasedRendering
    {
        public LayerBasedRendering(uint layerSerial) { LayerSerial = layerSerial; }
        public uint LayerSerial { get; }
        public bool Visible { get; set; } = true;
    }
}
