using Itjp.Ijcad.DatabaseServices;
using Mechcalc.Enum;

namespace Mechcalc.Utility
{
    /// <summary>
    /// Drawing properties of each kind of drawn object: its colour; everything stays on the current layer.
    /// </summary>
    internal class Property
    {
        private readonly PropertyType _type;

        public Property(PropertyType type) { _type = type; }

        public short ColorIndex
        {
            get
            {
                // Arrow1 and Arrow2 share cyan; ArrowS and Donut share magenta; ArrowF and
                // Polyline1 share red. Unlisted types get ByLayer.
                switch (_type)
                {
                    case PropertyType.ArrowS: return CadColorIndex.Magenta;
                    case PropertyType.ArrowF: return CadColorIndex.Red;
                    case PropertyType.Arrow1:
                    case PropertyType.Arrow2: return CadColorIndex.Cyan;
                    case PropertyType.Circle: return CadColorIndex.Yellow;
                    case PropertyType.Region: return CadColorIndex.Green;
                    case PropertyType.Siji: return CadColorIndex.Blue;
                    case PropertyType.Polyline1: return CadColorIndex.Red;
                    case PropertyType.Polyline2: return CadColorIndex.Blue;
                    case PropertyType.Donut: return CadColorIndex.Magenta;
                    default: return CadColorIndex.ByLayer;
                }
            }
        }

        public void SetProperty(Entity entity)
        {
            // Only the colour is set; the entity's layer is left as it is.
            entity.ColorIndex = ColorIndex;
        }
    }
}
