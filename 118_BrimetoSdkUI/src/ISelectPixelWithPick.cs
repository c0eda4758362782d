/*
 * Pixel picking in a view with a cursor. It tracks the cursor position, builds and shows the
 * cursor, and reads a picked pixel as one returned 3D point and a second 3D point through an out
 * parameter.
 */
using System.Collections;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
	public interface ISelectPixelWithPick
	{
		bool PixelApertureCursorType { get; set; }
		uint SerialNumber { get; }

		bool IsAfterSecondClick { get; }
		int CurrentX();

		int CurrentY();

		void BuildCursorDefinition();

		void SetCursorPosition(Point point);
		void SetImage(IViewSupportsCursor sendingView, IMouseEventArgsAdapter mouseEventArgsAdapter);

		Point3D GetPixel(IViewSupportsCursor sendingView, IMouseEventArgsAdapter p1, out Point3D p2);

		void ShowCursorHandler(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition);
	}
}
