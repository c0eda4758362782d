/*
 * Turns mouse-up and digitizer picks into a 3D position for the coordinate editor. MouseUpInView
 * first notifies MouseInViewUp subscribers and then picks a path by view kind. In run views with
 * pixel-picker mode, the point comes from the single-point calculator. In station views, the
 * picked pixel becomes a ray from the image's lens that is projected toward the returned scan
 * point. In all other views the location is picked, checked, snapped, optionally adjusted by the
 * anchor point and handed to SetSnapData. DigitizerUp reaches SetSnapData through the same
 * IsPositionAcceptable check but without snapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using Autofac;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.NETStandard;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.UI.Widgets;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Features;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.SnapIn;
using Brimeto.Vce.Surface;
using Brimeto.Vce.UI;
using Brimeto.Vce.Units;
using Brimeto.Vce.Utilities;
using IViewBase = Brimeto.Sdk.UI.IViewBase;

namespace Brimeto.Sdk.UI
{
    public partial class CoordinateEditController : ICustomControl, ICoordinateEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, IUseVisualSnaps, IEmbeddableAutoTabControl, IAllowMouseInput, ISupportAnchorPointInput, ISupportCoordinateMouseInput, ISupportTextBoxInput, ISupportMouseInput, IEmbeddableControl, IValueChangedBySnapFeedbackEventHandler, ICoordinateEditControlInternal
    {
        /// <summary>
        /// Lock-free subscribe: take a snapshot of the field and build the combined delegate from
        /// it. CompareExchange stores the result only if the field still holds the snapshot. If
        /// another thread changed the field, the returned value differs and the loop retries with
        /// that newer value, so no concurrent subscription is lost.
        /// </summary>
        public event MouseInViewEventHandler MouseInViewUp {
            add {
                MouseInViewEventHandler current = this.m_MouseInViewUp;
                MouseInViewEventHandler original;
                do
                {
                    original = current;
                    MouseInViewEventHandler combined = (MouseInViewEventHandler) Delegate.Combine(original, value);
                    current = Interlocked.CompareExchange<MouseInViewEventHandler>(ref this.m_MouseInViewUp, combined, original);
                }
                while (current != original);
            }
            // Mirror of add. Delegate.Remove gives back the same list when the handler was never
            // subscribed, and null when the last handler goes, so the field becomes null again.
            remove {
                MouseInViewEventHandler current = this.m_MouseInViewUp;
                MouseInViewEventHandler original;
                do
                {
                    original = current;
                    MouseInViewEventHandler reduced = (MouseInViewEventHandler) Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange<MouseInViewEventHandler>(ref this.m_MouseInViewUp, reduced, original);
                }
                while (current != original);
            }
        }

        private void RaiseMouseInView(IViewSupportsCursor view, IMouseEventArgsAdapter args)
        {
            // This reads the handler field m_MouseInViewDown, whereas the MouseInViewUp accessors and
            // MouseUpInView use m_MouseInViewUp.
            MouseInViewEventHandler mouseInViewEventHandler = this.m_MouseInViewDown;
            // The handler is copied to a local before the null test, so a concurrent unsubscribe
            // between the test and the call cannot leave a null to invoke.
            if (mouseInViewEventHandler == null)
            {
                return;
            }
            mouseInViewEventHandler(view, args);
        }

        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            // Subscribers are told of every mouse-up, including the ones the filters below then
            // ignore.
            MouseInViewEventHandler mouseInViewEventHandler = this.m_MouseInViewUp;
            if (mouseInViewEventHandler != null)
            {
                mouseInViewEventHandler(sendingView, e);
            }
            // Only a release reporting no button goes on. A modifier value exactly equal to
            // Control also stops here; this equality test does not catch other modifier values.
            if (e.Button != eMouseButtons.None || sendingView.VceModifierKeys == VceModifierKeys.Control)
            {
                return;
            }
            IRenderedModel iRenderedModel = sendingView as IRenderedModel;
            // The view container used by every branch comes from IRenderedModel, so views without
            // it are ignored.
            if (iRenderedModel == null)
            {
                return;
            }
            IMemberManagement viewContainer = iRenderedModel.ViewContainer;
            Point3D pickedPoint = Point3D.Undefined;
            // IsStationView also requires pixel-picker mode, so with that mode off station views
            // fall through to the general picking branch below.
            if (this.IsRunView(sendingView) && this.m_InputSettings.CoordinateEditorWithPixelPickerMode)
            {
                this.m_CurrentCursorView = sendingView;
                if (this.m_VectorGraphicsLibraryHelper == null)
                {
                    return;
                }
                // An undefined pixel means nothing usable lay under the cursor; pixelKey is not
                // read on this path.
                Point3D pixel = this.m_VectorGraphicsLibraryHelper.GetPixel(sendingView, e, out Point3D pixelKey);
                if (pixel.IsUndefined)
                {
                    return;
                }
                IHoopsViewBase hoopsViewBase = sendingView as IHoopsViewBase;
                if (sendingView is IHoopsViewBase)
                {
                    hoopsViewBase.PixelPicked(this.m_VectorGraphicsLibraryHelper.SerialNumber, pixel);
                }
                // After the view is told of the pick, the result is read from the calculator
                // rather than from the pixel, and is used only if it is a Point with at least one
                // coordinate.
                Brimeto.Vce.Coordinates.Point computedPoint = this.m_SinglePointCalculator.ComputedPoint as Brimeto.Vce.Coordinates.Point;
                if (computedPoint == null || computedPoint.NumberOfCoordinates <= 0)
                {
                    return;
                }
                Point3D position = computedPoint.Position;
                FormatResultsAndLeaveControl(viewContainer, position, InputMethod.Graphical);
                return;
            }
            else if (this.IsStationView(sendingView))
            {
                this.m_CurrentCursorView = sendingView;
                if (this.m_VectorGraphicsLibraryHelper == null)
                {
                    return;
                }
                // Reset before every pick, so a failed GetPixel leaves it undefined and
                // ComputeScanPointFromPixel cannot reuse the point from an earlier click.
                this.m_SelectPixelReturnPoint = Point3D.Undefined;
                Point3D pixelKey;
                Point3D pixel = this.m_VectorGraphicsLibraryHelper.GetPixel(sendingView, e, out pixelKey);
                if (!pixel.IsUndefined)
                {
                    // The pixel's returned point is the reference that the lens ray is projected
                    // onto.
                    this.m_SelectPixelReturnPoint = pixelKey;
                    this.ComputeScanPointFromPixel(pixel, this.m_VectorGraphicsLibraryHelper.SerialNumber, out pickedPoint);
                    if (!pickedPoint.IsUndefined)
                    {
                        this.FormatResultsAndLeaveControl(viewContainer, pickedPoint, InputMethod.Graphical);
                        return;
                    }
                    this.SetStatusMessage(ControllerStrings.CoordinateEditor_NoScanPointInSearchWindowError);
                    return;
                }
                else
                {
                    // Without a pixel, the click is ignored unless the helper reports
                    // IsAfterSecondClick. In that case a fixed position is sent and an error
                    // status is set.
                    if (!this.m_VectorGraphicsLibraryHelper.IsAfterSecondClick)
                    {
                        return;
                    }
                    this.FormatResultsAndLeaveControl(viewContainer, new Point3D(-10.0, -10.0), InputMethod.Graphical);
                    this.SetStatusMessage(ControllerStrings.CoordinateEditor_NoImageInSearchWindowError);
                    return;
                }
            }
            else
            {
                System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
                IViewBase viewBase = sendingView as IViewBase;
                if (viewBase != null)
                {
                    // Picking runs with face selection forced on, and the caller's setting is put
                    // back right after.
                    bool selectPolygonsByFace = this.m_InputSettings.SelectPolygonsByFace;
                    this.m_InputSettings.SelectPolygonsByFace = true;
                    pickedPoint = viewBase.PickLocation(point);
                    this.m_InputSettings.SelectPolygonsByFace = selectPolygonsByFace;
                }
                // Fallback for 2D projections when picking found nothing: the mouse coordinates
                // are converted as a page point into project space.
                if (pickedPoint.IsUndefined && sendingView is I2DProjection)
                {
                    pickedPoint = ((I2DProjection) sendingView).ConvertPageToProject(new Point3D(e.X, e.Y));
                }
                // The position is checked before snapping, so rejected positions never reach
                // SnapData.
                if (!this.IsPositionAcceptable(viewContainer, pickedPoint))
                {
                    return;
                }
                // The unsnapped position is kept so that SetSnapData receives both the raw and the snapped
                // point.
                Point3D unsnappedPoint = pickedPoint;
                Point3D snappedPoint;
                SnapMode snapMode;
                uint snappedEntity;
                // A failed snap and an undefined snapped point both end the click without a
                // result. The screen point is passed along with the 3D point.
                if (!this.SnapData(pickedPoint, sendingView, point, out snappedPoint, out snapMode, out snappedEntity) || snappedPoint.IsUndefined)
                {
                    return;
                }
                if (this.AdjustByAnchorPoint && this.AnchorPoint != null)
                {
                    AdjustedPointMode adjustedPointMode;
                    // Both the screen point and the snapped point are adjusted in place, using the
                    // previous and current anchor positions; the returned mode is not consulted
                    // here.
                    this.m_ClientSupport.AdjustPositionByAnchorPosition(sendingView, this.PreviousAnchorPoint, this.AnchorPoint.Position, ref point, ref snappedPoint, out adjustedPointMode);
                }
                IRenderedModel renderedModel = sendingView as IRenderedModel;
                if (renderedModel != null)
                {
                    // The id is set before SetSnapData, so it names the view that produced this
                    // point.
                    this.m_ID = renderedModel.UniqueId;
                }
                this.SetSnapData(viewContainer, unsnappedPoint, sendingView, snappedPoint, snapMode, snappedEntity, InputMethod.Graphical);
            }
        }

        /// <summary>
        /// Builds a ray from the referenced image's lens through the picked pixel and moves both
        /// ends with the station's InstrumentToWorld matrix. It then stretches the ray to 100 times
        /// the lens-to-return-point distance and projects the returned point onto that line. The
        /// result stays undefined when no return point was set or the serial number does not
        /// resolve to an RDReferencedImage.
        /// </summary>
        private void ComputeScanPointFromPixel(Point3D pixel, uint imageSerialNumber, out Point3D scanPoint)
        {
            Vector3D rayDirection = default(Vector3D);
            Vector3D lensPosition = default(Vector3D);
            Point3D rayStart = default(Point3D);
            Point3D rayEnd = default(Point3D);
            double rayLength = default(double);
            scanPoint = Point3D.Undefined;
            if (this.m_SelectPixelReturnPoint.IsUndefined)
            {
                return;
            }
            RDReferencedImage referencedImage = ((IProjectInternals) this.InputProject).Concordance.Lookup(imageSerialNumber) as RDReferencedImage;
            if (referencedImage == null)
            {
                return;
            }
            // The pixel is reordered into (row, column), which is Y then X.
            Vector3D pixelRowColumn = new Vector3D(pixel.Y, pixel.X);
            rayDirection = referencedImage.PixelToAngle(pixelRowColumn);
            rayDirection.Normalize();
            lensPosition = referencedImage.LensPosition();
            rayStart = new Point3D(lensPosition.X, lensPosition.Y, lensPosition.Z);
            // The end point is one unit along the normalized direction. Transforming two points
            // carries the direction through the matrix, and rebuilding the vector from them
            // cancels the translation.
            rayEnd = new Point3D(rayStart.X + rayDirection.X, rayStart.Y + rayDirection.Y, rayStart.Z + rayDirection.Z);
            Matrix4D instrumentToWorld = referencedImage.Station.InstrumentToWorld;
            Matrix4D.Inverse_Full(instrumentToWorld);
            Matrix4D.TransformPoint(instrumentToWorld, ref rayStart);
            Matrix4D.TransformPoint(instrumentToWorld, ref rayEnd);
            rayDirection = new Vector3D(rayStart, rayEnd);
            rayDirection.Normalize();
            // Example: a return point 5 units from the lens gives a ray 500 units long, well past
            // the point being projected.
            rayLength = Point3D.Distance(ref rayStart, ref this.m_SelectPixelReturnPoint) * 100.0;
            rayEnd = new Point3D(rayStart.X + rayDirection.X * rayLength, rayStart.Y + rayDirection.Y * rayLength, rayStart.Z + rayDirection.Z * rayLength);
            Line3D.ProjectPointOnLine(ref rayStart, ref rayEnd, ref this.m_SelectPixelReturnPoint, out scanPoint);
        }

        /// <summary>
        /// True only for the two station view types, and only while pixel-picker mode is on.
        /// </summary>
        protected bool IsStationView(IViewSupportsCursor sendingView)
        {
            if (sendingView is IHoopsViewBase)
            {
                IHoopsViewBase hoopsViewBase = sendingView as IHoopsViewBase;
                if (hoopsViewBase != null && (hoopsViewBase.ViewType == this.m_ClientSupport.DisplayWindow.HoopsStationViewGUID || hoopsViewBase.ViewType == this.m_ClientSupport.DisplayWindow.HoopsAerialStationViewGUID) && this.m_InputSettings.CoordinateEditorWithPixelPickerMode)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike IsStationView, this ignores pixel-picker mode; MouseUpInView checks that mode
        /// itself.
        /// </summary>
        protected bool IsRunView(IViewSupportsCursor sendingView)
        {
            if (sendingView is IHoopsViewBase)
            {
                IHoopsViewBase hoopsViewBase = sendingView as IHoopsViewBase;
                if (hoopsViewBase != null && (hoopsViewBase.ViewType == this.m_ClientSupport.DisplayWindow.HoopsRunViewGUID || hoopsViewBase.ViewType == this.m_ClientSupport.DisplayWindow.HoopsRunViewMx7GUID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Digitizer presses do nothing; the pick is acted on at release.
        /// </summary>
        public void DigitizerDown(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        /// <summary>
        /// Acts only when the Pick button bit is set. No snapping is done: the location is passed
        /// as both raw and snapped point, with mode Never and entity 0.
        /// </summary>
        public void DigitizerUp(IViewSupportsCursor digitizerActiveView, DigitizerLocationEventArgs e)
        {
            SnapMode snapMode = SnapMode.Never;
            uint snappedEntity = 0;
            if ((e.Buttons & DigitizerButtons.Pick) == 0)
            {
                return;
            }
            // With no active view, the pick goes on only if AlwaysExecute appears in either the
            // override list or the input settings' running snaps.
            if (digitizerActiveView == null)
            {
                bool alwaysExecuteSnapSet = false;
                SnapMode[] runningSnapsOverride = this.RunningSnapsOverride;
                for (int i = 0; i < runningSnapsOverride.Length; i++)
                {
                    if (runningSnapsOverride[i] == SnapMode.AlwaysExecute)
                    {
                        alwaysExecuteSnapSet = true;
                        break;
                    }
                }
                runningSnapsOverride = this.m_InputSettings.RunningSnaps;
                for (int i = 0; i < runningSnapsOverride.Length; i++)
                {
                    if (runningSnapsOverride[i] == SnapMode.AlwaysExecute)
                    {
                        alwaysExecuteSnapSet = true;
                        break;
                    }
                }
                if (!alwaysExecuteSnapSet)
                {
                    return;
                }
            }
            Point3D locationInView = e.LocationInView;
            IMemberManagement viewContainer = e.ViewContainer;
            if (!this.IsPositionAcceptable(viewContainer, locationInView))
            {
                return;
            }
            this.SetSnapData(viewContainer, locationInView, digitizerActiveView, locationInView, snapMode, snappedEntity, InputMethod.Graphical);
        }

        /// <summary>
        /// Rejects a position when the control is read-only or the first override snap is Never; an
        /// empty override list does not reject. A locked coordinate system or an anchor point must
        /// share the container's ContainerSerial. The container must be an
        /// ISpacialMemberManagement, and the position needs at least three dimensions.
        /// </summary>
        private bool IsPositionAcceptable(IMemberManagement container, Point3D position)
        {
            if (this.ReadOnly)
            {
                return false;
            }
            SnapMode[] runningSnapsOverride = this.RunningSnapsOverride;
            if (runningSnapsOverride.Length > 0 && runningSnapsOverride[0] == SnapMode.Never)
            {
                return false;
            }
            ISpacialContainer iSpacialContainer = container as ISpacialContainer;
            ICoordinateSystemDefinition coordinateSystemDefinition = iSpacialContainer?.CoordinateSystemDefinition;
            // When a system is locked, a container without a coordinate system definition is
            // rejected as well.
            if (this.LockedCoordinateSystem != null && (coordinateSystemDefinition == null || this.LockedCoordinateSystem.ContainerSerial != coordinateSystemDefinition.ContainerSerial))
            {
                return false;
            }
            if (this.AnchorPoint != null)
            {
                if (iSpacialContainer == null || coordinateSystemDefinition == null)
                {
                    return false;
                }
                if (this.AnchorPoint.CoordinateSystem.ContainerSerial != coordinateSystemDefinition.ContainerSerial)
                {
                    return false;
                }
            }
            if (!(container is ISpacialMemberManagement))
            {
                return false;
            }
            // Example: a 2D point from the page-to-project fallback with fewer than three
            // dimensions is refused here.
            if (position.Dimensions < 3)
            {
                return false;
            }
            return true;
        }
    }
}
