// Members of SsfFeatureReader that the rest of the class uses: the layer lookup and the names of the SSF date orders.
using System.Linq;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.SSF
{
    internal partial class SsfFeatureReader
    {
        /// <summary>Month, day, year.</summary>
        private const string SsfXCultNeutMdyFormat = "MDY";
        /// <summary>Day, month, year.</summary>
        private const string SsfXCultNeutDmyFormat = "DMY";
        /// <summary>Year, month, day.</summary>
        private const string SsfXCultNeutYmdFormat = "YMD";

        /// <summary>
        /// The serial number of the layer of that name; where there is none, a new layer of that name when
        /// <paramref name="create"/> is set, else the default layer.
        /// </summary>
        private static uint FindLayerSerial(string name, LayerCollection layers, bool create)
        {
            var layer = layers?.OfType<Layer>().FirstOrDefault(l => l.Name == name);
            if (layer != null)
            {
                return layer.SerialNumber;
            }
            if (create && layers != null)
            {
                layer = layers.Add<Layer>();
                layer.Name = name;
                return layer.SerialNumber;
            }
            return unchecked((uint)InvariantComponentIds.DefaultLayer);
        }
    }
}
