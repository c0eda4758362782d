// Stand-in for the CAD library's Teigha.DatabaseServices.LayerTableRecord: a layer.
using Teigha.Colors;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class LayerTableRecord : SymbolTableRecord
    {
        public bool IsLocked { get; set; }
        public bool IsFrozen { get; set; }
        public bool IsOff { get; set; }
        public bool IsPlottable { get; set; } = true;
        public Color Color { get; set; } = Color.FromColorIndex(ColorMethod.ByAci, 7);
        public ObjectId LinetypeObjectId { get; set; }
        public LineWeight LineWeight { get; set; } = LineWeight.ByLineWeightDefault;
        public string Description { get; set; } = "";
    }
}
