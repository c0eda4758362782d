// Stand-in for Brimeto.Vce.Core.Components.ViewFilter of the host application's SDK: a project's view filter (which member types
// and layers a view shows); a drawing entity may be picked unless its layer is hidden by the filter.
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core.Components
{
    public class ViewFilter : EntityBase, IViewFilter, Brimeto.Vce.Graphics.IRenderingFilterProvider
    {
        public ViewFilter(uint serialNumber) : base(serialNumber) { }

        public ImitationTypeOverrideCollection ImitationTypeOverrides { get; } = new ImitationTypeOverrideCollection();
        public LayerOverrideCollection LayerOverrides { get; } = new LayerOverrideCollection();

        public bool AllowPicking(IRepresentGraphically entity)
            => !(entity is Brimeto.Vce.ForeignCad.ViewableEntity drawn) || LayerOverrides[drawn.Layer]?.Visible != false;
    
        /// <summary>Shown unless its layer is hidden by the filter.</summary>
        public bool IsVisible(IRepresentGraphically entity) => AllowPicking(entity);

        public bool IsReadOnly { get; set; }

        /// <summary>A point-cloud region is shown where it draws itself and the filter shows it (a region that draws nothing is shown).</summary>
        public bool IsVisible(Brimeto.Vce.Interfaces.PointCloud.IPointCloudRegion region) => !(region is IRepresentGraphically drawn) || IsVisible(drawn);
        /// <summary>A point cloud region is shown unless its layer is hidden by the filter (a region on no layer is shown).</summary>
        public bool IsVisible(Brimeto.Vce.Interfaces.PointCloud.IExposedPointCloudRegion region)
            => !(region is IRepresentGraphically drawn) || IsVisible(drawn);
    
    
        /// <summary>How the filter draws the members it shows.</summary>
        public DisplayStyleCollection DisplayStyles { get; } = new DisplayStyleCollection();

        /// <summary>The layer the filter shows alone (0: none isolated, the layer overrides decide).</summary>
        public uint IsolatedLayerSerial { get; set; }

        /// <summary>Whether members on layers without an override are shown (0) or hidden (not 0).</summary>
        public int UnlayeredEntityVisibility { get; set; }

        /// <summary>Whether the filter must be copied before it is changed (a shared one); the stand-in's filters are the
        /// project's own and are changed in place.</summary>
        public bool ShouldCopyBeforeWrite => false;
    }
}
