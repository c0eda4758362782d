// Stand-in for Brimeto.Vce.Gem.TakeoffLayerMaterials of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Linq;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Gem
{
    /// <summary>The site improvement material assigned to a project layer (a member under the project's root).</summary>
    public class TakeoffLayerMaterials : Brimeto.Vce.Core.EntityBase
    {
        public TakeoffLayerMaterials(uint serialNumber) : base(serialNumber) { }

        /// <summary>The serial number of the layer.</summary>
        public uint LayerSerial { get; set; }

        /// <summary>The layer's site improvement material (null: none).</summary>
        public Brimeto.Vce.Interfaces.Construction.ISiteImprovementMaterial SiteImprovement { get; set; }

        /// <summary>The layer's materials; when it has none, made when <paramref name="create"/> is set, else null.</summary>
        public static TakeoffLayerMaterials GetLayerMaterial(IProject project, uint layerSerial, bool create)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            var found = root.OfType<TakeoffLayerMaterials>().FirstOrDefault(m => m.LayerSerial == layerSerial);
            if (found == null && create)
            {
                found = root.Add<TakeoffLayerMaterials>();
                found.LayerSerial = layerSerial;
            }
            return found;
        }

        /// <summary>The depth of the layer's material below its surface.</summary>
        public double Depth { get; set; }
    }
}
