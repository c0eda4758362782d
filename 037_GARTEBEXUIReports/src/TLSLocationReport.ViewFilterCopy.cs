using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// The working copy of the view filter the report's capture of the plan view uses.
    /// </summary>
    public partial class TLSLocationReport
    {
        /// <summary>
        /// The filter the view is captured with: a copy of the given one (its member type and layer settings) kept in the
        /// project's view filters, which the caller changes and removes afterwards, so the user's filter stays as it was.
        /// </summary>
        private IViewFilter ChangeImitationFilter(IViewFilter filter)
        {
            var filters = (ViewFilterCollection)base.Project.GetMemberContainer(MandatoryContainers.ViewFilters);
            var copy = filters.Add<ViewFilter>();
            foreach (ITypeBasedRendering type in filter.ImitationTypeOverrides)
            {
                copy.ImitationTypeOverrides.Add(type.ImitationTypeSerial);
                copy.ImitationTypeOverrides[type.ImitationTypeSerial].Visible = type.Visible;
            }
            foreach (ILayerBasedRendering layer in filter.LayerOverrides)
            {
                copy.LayerOverrides.Add(layer.LayerSerial);
                copy.LayerOverrides[layer.LayerSerial].Visible = layer.Visible;
            }
            return copy;
        }
    }
}
