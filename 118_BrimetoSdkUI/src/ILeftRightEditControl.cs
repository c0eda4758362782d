/*
 * An input control that combines mouse, text and alignment input with a settable side.
 */
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
	public interface ILeftRightEditControl: IAllowCoordinateMouseInput, IAllowTextBoxInput, ICustomControl, ISupportAnchoredAtAlignmentInput, IMouseInputProperties, IUseVisualSnaps
	{
		Side Side { get; set; }
	}
}
