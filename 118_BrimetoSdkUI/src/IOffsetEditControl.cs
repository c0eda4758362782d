/*
 * An offset input control that combines mouse, text and alignment input with a station provider,
 * linear formatting and a display unit.
 */
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Sdk.UI
{
	public interface IOffsetEditControl : IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchoredAtAlignmentMouseInput, ICustomControl, IUseVisualSnaps
	{
		IStationComputation StationProvider { get; set; }

		LinearDesignerProperties FormatProperty { get; set; }

		LinearType DisplayUnit { get; set; }

		double Offset { get; }

		bool IsUnusedEditor { get; }

		void Clear();

		uint ProjectVariableSerialNumber { get; set; }

		void SetOffset(double offset, IProject inputProject);

		/// <summary>
		/// The view parameter defaults to null, so callers without a cursor view can leave it out.
		/// </summary>
		void SetOffset(double offset, InputMethod inputMethod, IProject inputProject, IViewSupportsCursor view = null);
	}
}
