// Stand-in for Brimeto.Vce.Graphics.GridVolumeColorMapTypeConverter of the host application's SDK: shows a grid volume's colour map
// in a property grid by its names.
using System.ComponentModel;

namespace Brimeto.Vce.Graphics
{
    public class GridVolumeColorMapTypeConverter : EnumConverter
    {
        public GridVolumeColorMapTypeConverter() : base(typeof(GridVolumeColorMap)) { }
    }
}
