using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace GARTEBEX.UI.Reports
{
	/// <summary>
	/// The working copy of the view filter the report's capture of the plan view uses.
	/// </summary>
	public partial class OptimizeSurfaceReport
	{
		/// <summary>
		/// A working copy of the view filter, with its member type and layer settings, kept in the project's view filters
		/// while the view is captured: the caller changes the copy and removes it afterwards.
		/// </summary>
		private IViewFilter GetViewFilterConfiguration(IViewFilter filter)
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
