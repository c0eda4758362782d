// Stand-in for Brimeto.Vce.Gem.LayerSurface of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>A surface built for one layer of the takeoff.</summary>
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
    }
}
