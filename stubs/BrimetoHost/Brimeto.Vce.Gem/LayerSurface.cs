// Stand-in for Brimeto.Vce.Gem.LayerSurface of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>A surface built for one layer of the takeoff.</summary>
    [System.Runtime.InteropServices.Guid("7D2A4E61-0B3C-4F5A-8E21-6C9B1D0F4A10")]
    public class LayerSurface : Model3D
    {
        /// <summary>The user attribute keys a layer's surface category and its has-subgrade flag are kept under.</summary>
        public const string LayerAttributeKey = "LayerSurfaceCategory";
        public const string LayerAttributeSubgradeKey = "LayerSurfaceHasSubgrade";

        public LayerSurface(uint serialNumber) : base(serialNumber) { }

        /// <summary>When the surface is rebuilt from its layer's members.</summary>
        public SurfaceRebuildMethod RebuildMethod { get; set; }

        /// <summary>The project's layers of the given surface category, each with the serial number of its takeoff
        /// layer materials (0: none).</summary>
        public static System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<uint, uint>> GetSurfaceLayers(
            Brimeto.Vce.Core.Components.Project project, LayerSurfaceCategory category)
        {
            var layers = project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.Layers);
            var result = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<uint, uint>>();
            foreach (var layer in layers)
            {
                var attributes = Brimeto.Vce.Interfaces.SnapIn.SnapInUserAttributes.UserAttributes(layer);
                if (!attributes.TryGetValue(LayerAttributeKey, out object value) || (LayerSurfaceCategory)value != category)
                    continue;
                var materials = TakeoffLayerMaterials.GetLayerMaterial(project, layer.SerialNumber, false);
                result.Add(new System.Collections.Generic.KeyValuePair<uint, uint>(layer.SerialNumber, materials?.SerialNumber ?? 0));
            }
            return result;
        }

        /// <summary>Builds the regions the closed lines on the layers of the category close, and lists the site improvements placed on
        /// those layers (each at its location); null when the layers hold no closed line. (The surfaces' own regions are not added:
        /// the stand-in's surfaces have no linings of their own.)</summary>
        public static Brimeto.Vce.Geometry.Region.RegionBuilder BuildSiteImprovementRegions(Brimeto.Vce.Core.Components.Project project,
            LayerSurfaceCategory category, bool getSurfaceRegions, ref System.Collections.Generic.List<SiteImprovementLocation> locations)
        {
            locations = new System.Collections.Generic.List<SiteImprovementLocation>();
            var builder = new Brimeto.Vce.Geometry.Region.RegionBuilder(true);
            int lines = 0;
            foreach (var layer in GetSurfaceLayers(project, category))
            {
                if (!(project.Concordance.Lookup(layer.Key) is Brimeto.Vce.Core.Components.Layer found)) continue;
                foreach (uint serial in found.Members)
                {
                    var member = project.Concordance.Lookup(serial);
                    if (member is TakeoffSiteImprovement improvement && !improvement.Location.IsUndefined)
                        locations.Add(new SiteImprovementLocation(improvement.Location, improvement.SerialNumber, improvement.MaterialProperties, SiteImprovementStatus.New));
                    else if (member is Brimeto.Vce.Interfaces.SnapIn.IPolyseg line && line.ComputePolySeg() is Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg && polySeg.IsClosed)
                    {
                        builder.Add(polySeg);
                        lines++;
                    }
                }
            }
            if (lines == 0) return null;
            builder.Build();
            return builder;
        }

        /// <summary>Builds the surface's triangles from its vertices.</summary>
        public void BuildSurface() => ConstructSurface();

        /// <summary>The project's layers of the given surface category by serial number, each with the serial number of its takeoff
        /// layer materials (0: none). (The flag the panels pass, always true, changes nothing in the stand-in.)</summary>
        public static System.Collections.Generic.Dictionary<uint, uint> GetSurfaceLayers(Brimeto.Vce.Core.Components.Project project,
            LayerSurfaceCategory category, bool allLayers)
            => System.Linq.Enumerable.ToDictionary(GetSurfaceLayers(project, category), p => p.Key, p => p.Value);

        /// <summary>Marks each region of the built regions with the site improvement of the category placed inside it (the innermost
        /// region around its location), as the takeoff reads region ids: the second of four attributes of the region's outline.</summary>
        public static void UpdateSiteImprovementRegions(Brimeto.Vce.Core.Components.Project project, Brimeto.Vce.Geometry.Region.RegionBuilder builder,
            LayerSurfaceCategory category)
        {
            foreach (object member in project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.Concordance))
            {
                if (!(member is TakeoffSiteImprovement improvement) || improvement.SurfaceLayerCategory != category || improvement.Location.IsUndefined) continue;
                Brimeto.Vce.Geometry.Region.Region inside = null;
                for (var regions = builder.Regions(); ; regions = inside.ChildRegions())
                {
                    var next = System.Linq.Enumerable.FirstOrDefault(regions, r => r.Contains(improvement.Location));
                    if (next == null) break;
                    inside = next;
                }
                if (inside != null)
                    inside.AreaPolyseg().UserDefinedAttributes = new System.Collections.Generic.List<object> { 0u, improvement.SerialNumber, 0u, 0u };
            }
        }

        /// <summary>The layer attribute that marks a layer's lines as the surface's boundary.</summary>
        public const string LayerAttributeSurfaceBoundaryKey = "LayerSurfaceBoundary";
    
        /// <summary>Whether the surface's edge is made from the boundary lines of its layers' categories.</summary>
        public bool CategorizedBoundaryUsed { get; set; }
    }
}
