// Stand-in for Brimeto.Vce.UI.ConstructionReports.SiteImprovementCost of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Data.Construction.Materials;

namespace Brimeto.Vce.UI.ConstructionReports
{
    /// <summary>The price of a site improvement material per unit: the cost of the materials it is built of (for an area
    /// improvement, each layer's material price per volume times the layer's depth) and, added to it, its installation price.</summary>
    public class SiteImprovementCost
    {
        public SiteImprovementCost(Brimeto.Vce.Core.Components.Project project, uint material)
            : this(project, project?.Concordance?.Lookup(material) as MiscMaterial)
        {
        }

        public SiteImprovementCost(Brimeto.Vce.Core.Components.Project project, MiscMaterial material)
        {
            if (material is MiscArea area && area.MaterialLayers != null)
            {
                foreach (var layer in area.MaterialLayers)
                {
                    if (project?.Concordance?.Lookup(layer.Material) is MaterialBase layerMaterial)
                        Cost += layerMaterial.Cost * layer.Depth;
                }
            }
            BidPrice = Cost + (material?.Cost ?? 0.0);
        }

        /// <summary>The cost of the materials per unit of the improvement.</summary>
        public double Cost { get; }

        /// <summary>The materials' cost and the installation price per unit (0 when the project has no such material).</summary>
        public double BidPrice { get; }
    }
}
