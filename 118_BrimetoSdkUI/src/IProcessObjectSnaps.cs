/*
 * Turns a screen point or a digitizer pick in a view into a 3D vector, with a write-only auto
 * anchor point.
 */
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
	public interface IProcessObjectSnaps
	{
		MousePosition AutoAnchorPoint { set; }

		Vector3D ProcessObjectSnap(IViewSupportsCursor sendingView, Point point);
		Vector3D ProcessDigitizerPick(IViewSupportsCursor digitizerActiveView, DigitizerLocationEventArgs e);
	}
}
