// Stand-in for Brimeto.Vce.UI.Wrapper.TypeConverters.LayerConverter of the host application: the property grid's converter of a layer
// property, which the grid holds as the layer's serial number.
using System.ComponentModel;

namespace Brimeto.Vce.UI.Wrapper.TypeConverters
{
    public class LayerConverter : UInt32Converter
    {
    }
}
