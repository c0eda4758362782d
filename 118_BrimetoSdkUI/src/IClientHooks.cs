#region Namespaces

using System.Collections.Generic;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.GE.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

#endregion

namespace Brimeto.Sdk.UI
{
	/// <summary>
	///    Interface providing access to the instanced <see cref="ClientHooks" /> for a view. Used to
	/// 	 get access to view-to-view connections, <see cref="DisplayStyle" />,  and other details on
	///    a view or in a view group.
	/// </summary>
	public interface IClientHooks
	{
		/// <summary>
		///    The intensity range for this point cloud instantiation.
		/// </summary>
		IntensityRange IntensityRange  { get; }

		/// <summary>
		///    The Smart Picking Adapter for this point cloud instantiation.
		/// </summary>
		ISmartPickingAdapter SmartPickingAdapter { get; }

		/// <summary>
		///    The background color in effect in the display window.
		/// </summary>
		Color BackgroundColor { get; }

		/// <summary>
		///    The highlight color in effect in the the display window.
		/// </summary>
		Color HighlightColor { get; }

		/// <summary>
		///    An event handler to support changing of the background color.
		/// </summary>
		System.Action BackgroundColorChanged { get; set; }

		/// <summary>
		///    Gets the display contrast.
		/// </summary>
		double Contrast { get; }

		/// <summary>
		///    Gets the display brightness.
		/// </summary>
		double Brightness { get; }

		/// <summary>
		///    Gets the visualization color blending value (0 - 1).
		/// </summary>
		double Blending { get; }

		/// <summary>
		///    Gets a value indicating whether automatic color blending is employed in the presentation of point clouds.
		/// </summary>
		bool UsesBlending { get; }

		/// <summary>
		///    Gets the size of the point.
		/// </summary>
		PointSize PointSize { get; }

		/// <summary>
		///    Gets the <see cref="VisibilityMode" /> used in the view.
		/// </summary>
		VisibilityMode VisibilityMode { get; }

		/// <summary>
		///    Gets the <see cref="ShadingMode" /> for the view.
		/// </summary>
		ShadingMode ShadingMode { get; }

		/// <summary>
		///    Gets the initial color of the elevation color.
		/// </summary>
		double InitialElevationColor { get; }

		/// <summary>
		///    Gets the period for color by elevation.
		/// </summary>
		double PeriodForColorByElevation { get; }


		/// <summary>
		/// Settable flag read alongside the display settings above; its meaning rests with the
		/// implementing view, so set and clear it as a pair around any display mode change.
		/// </summary>
		bool ApplyingDisplayMode { get; set; }

		/// <summary>
		///    Indicates whether the element is currently highlighted/picked
		/// </summary>
		bool IsPicked { get; }

		/// <summary>
		///    The serial numbers of the entities that are highlighted.
		/// </summary>
		ICollection<uint> HighlightedSerialNumbers { get; }

		/// <summary>
		///    Determines if the entity is in the global selection set.
		/// </summary>
		/// <param name="serialNumber">Serial number of the feature in question.</param>
		/// <returns>Returns true when <c>serialNumber</c> is in the global selection set in <c>project</c>.</returns>
		bool IsInGlobalSelection( IProject project, uint serialNumber );

		/// <summary>
		///    Removes the item associated with the serial number from the global selection set.
		/// </summary>
		/// <param name="serialNumber">Serial number of the feature in question.</param>
		void RemoveFromGlobalSelection( IProject project, uint serialNumber );

		/// <summary>
		/// Message box service scoped to this view's hooks; IClientSupport exposes one too, so
		/// callers holding only the hooks need not reach for the client support object.
		/// </summary>
		Brimeto.Sdk.UserInterfaces.IMessageBoxService MessageBox { get; }
		/// <summary>
		/// Input settings for this view, also exposed on IClientSupport under the same name.
		/// </summary>
		IInputSettings               InputSettings { get;  }
	}
}
