using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
	public partial class SimplePlaneEditController
	{
		/// <summary>
		/// Follows the mouse while the control has the focus: over a scan view it fits the plane under the cursor, which the
		/// preview (RefreshPlanePreview) draws; elsewhere the preview is cleared.
		/// </summary>
		private void OnActiveMouseMove(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
		{
			viewContainerForCursorUpdates = null;
			viewPositionForCursorUpdatesInitial = Point.Empty;
			currentPoint = Point3D.Undefined;
			currentDirection = Vector3D.Invalid;

			if (sendingView == null || e == null || !(sendingView is IRenderedModel)) return;
			if (ValidateMouseInputView(sendingView) == false) return;
			IMemberManagement spatialContainer = sendingView.ViewContainer;
			if (!IsSpatialContainer(spatialContainer)) return;
			if (((ISpacialContainer)spatialContainer).CoordinateSystemDefinition.ContainerSerial != 2) return;

			Point position = new Point(e.X, e.Y);
			Rectangle apperture = new Rectangle(e.X - SearchDistance, e.Y - SearchDistance, SearchDistance * 2, SearchDistance * 2);
			(int numberOfPoints, Matrix4D plane) = quickPlaneFromScanBufferFunc(sendingView, apperture, position, 0.1);
			if (numberOfPoints == 0 || plane == null || !plane.IsOrthogonal()) return;

			viewContainerForCursorUpdates = sendingView;
			viewPositionForCursorUpdatesInitial = position;
			currentPoint = (Point3D)plane.Row(3);
			currentDirection = plane.Row(2);
		}
	}
}
