/*
 * A plane input control that combines mouse, text and anchor input. It holds a plane matrix and a
 * resulting coordinate system, with a validity check, a clear, and a search distance that raises
 * change events.
 */
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
	public interface ISimplePlaneEditController: IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, ICustomControl, IUseVisualSnaps
	{
		Matrix4D ResultUCS { get; }

		Matrix4D Plane { get; }

		void SetPlane(Matrix4D plane, IProject inputProject);
		void SetPlane(Matrix4D plane, InputMethod inputMethod, IProject inputProject, IViewSupportsCursor view = null);


		bool Valid();

		void Clear();

		InputMethod SearchDistanceChangeInputMethod { get; set; }


		void OnSearchDistanceChanged(ValueChangedEventArgs e);

		event ValueChangedEventHandler SearchDistanceChanged;

		int SearchDistance { get; set; }
	}
}
