using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Mouse input measured against an alignment: a pick in a view is taken to the nearest point of the
    /// station provider (or, without one, of the base line), and the station and offset found there are
    /// handed to the editor through <see cref="ISupportAnchoredAtAlignmentInput.OnFoundPoint"/>.
    /// </summary>
    public class AnchoredAtAlignmentMouseInputComponent : IAllowAnchoredAtAlignmentMouseInput
    {
        /// <summary>
        /// The cursors are created in the constructor and again on load, and disposed and set to
        /// null on unload. Every use checks them for null first.
        /// </summary>
        private readonly ICustomControl customControl;
        private readonly IAllowMouseInput mouseInput;
        private readonly IMouseInputProperties mouseInputProperties;
        private readonly IAllowCoordinateMouseInput coordinateMouseInput;
        private readonly ISupportAnchoredAtAlignmentInput alignmentInputSupport;
        private readonly ISupportCoordinateMouseInput coordinateInputSupport;
        private readonly IUseVisualSnaps visualSnaps;
        private readonly IClientSupport clientSupport;
        private readonly object objReference;

        private ISimpleCursor crossHairCursor;
        private ISimpleCursor pickCursor;
        private IStationCursor stationCursor;
        /// <summary>
        /// These are the parts OnShowCursor draws. The array is empty until DefineCursor runs and
        /// again after unload, and while it is empty the host keeps its GDI cursor.
        /// </summary>
        private ISimpleCursor[] cursorComponents = Array.Empty<ISimpleCursor>();
        private EventHandler stationProviderChanged;

        public AnchoredAtAlignmentMouseInputComponent(IFocusable focusable,
                                                      ICustomControl customControl,
                                                      IAllowMouseInput mouseInput,
                                                      IMouseInputProperties mouseInputProperties,
                                                      IAllowCoordinateMouseInput coordinateMouseInput,
                                                      ISupportAnchoredAtAlignmentInput alignmentInputSupport,
                                                      ISupportCoordinateMouseInput coordinateInputSupport,
                                                      IUseVisualSnaps visualSnaps,
                                                      IHandleLoadedAndUnloaded loadedAndUnloaded,
                                                      IClientSupport clientSupport,
                                                      object control)
        {
            this.customControl = customControl;
            this.mouseInput = mouseInput;
            this.mouseInputProperties = mouseInputProperties;
            this.coordinateMouseInput = coordinateMouseInput;
            this.alignmentInputSupport = alignmentInputSupport;
            this.coordinateInputSupport = coordinateInputSupport;
            this.visualSnaps = visualSnaps;
            this.clientSupport = clientSupport;
            objReference = control;

            mouseInput.AllowMouseInputFuncs.Add(AllowMouseInput);
            // This assignment replaces any cursor action set earlier; it does not add to it.
            mouseInput.ShowCursorAction = new Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs>(OnShowCursor);

            CreateCursors();

            // Each time focus is gained, the cursor parts are rebuilt from the current settings.
            if (focusable != null)
                focusable.OnGotFocusAction += DefineCursor;
            // Delegate.Combine keeps any handlers already attached. Combining with a null delegate
            // returns the other one, so a null LoadedAction needs no special case.
            loadedAndUnloaded.LoadedAction = (Action)Delegate.Combine(loadedAndUnloaded.LoadedAction, new Action(OnLoadControl));
            loadedAndUnloaded.UnloadedAction = (Action)Delegate.Combine(loadedAndUnloaded.UnloadedAction, new Action(OnUnloadControl));
        }

        /// <summary>
        /// How far beyond the ends of the base line a pick may lie and still be measured.
        /// </summary>
        public double PolysegExtend { get; set; }

        public ISimpleCursor CrossHarCursor => crossHairCursor;

        public ISimpleCursor PickCursor => pickCursor;

        public IStationCursor StationCursor => stationCursor;

        public bool PickApertureEnabled
        {
            get
            {
                // A non-empty running-snaps override decides whether picking is used. A null or
                // empty override falls back to the running snaps in the input settings.
                SnapMode[] overrides = coordinateMouseInput.RunningSnapsOverride;
                return overrides != null && overrides.Length > 0
                    ? clientSupport.InputSettings.SnapsUsePicking(overrides)
                    : clientSupport.InputSettings.RunningSnapsUsePicking;
            }
        }

        public bool ShowCrossHairCursor => (coordinateMouseInput.CursorStyle & CursorStyle.CrossHair) == CursorStyle.CrossHair;

        /// <summary>
        /// The point of the station provider nearest to the reference point, else of the base line.
        /// </summary>
        public Point3D FindAnchorPoint(Point3D refPoint, out double station, out double offset)
        {
            // A station provider takes precedence. The base line is used only when no provider is
            // set.
            if (alignmentInputSupport.StationProvider != null)
                return FindAnchorPointOnStationProvider(refPoint, out station, out offset);
            return FindAnchorPointOnBaseLine(refPoint, out station, out offset);
        }

        public Point3D FindAnchorPointOnStationProvider(Point3D refPoint, out double station, out double offset)
        {
            // Station and offset stay NaN when nothing is found, and callers test the station with
            // double.IsNaN.
            station = double.NaN;
            offset = double.NaN;
            IStationComputation provider = alignmentInputSupport.StationProvider;
            if (provider == null || refPoint.IsUndefined)
                return Point3D.Undefined;
            return provider.FindClosestPoint(refPoint, out station, out offset);
        }

        /// <summary>
        /// The point of the base line nearest to the reference point: the station is the distance along the
        /// line (negative or past its length within <see cref="PolysegExtend"/> of its ends), the offset is
        /// positive to the right.
        /// </summary>
        public Point3D FindAnchorPointOnBaseLine(Point3D refPoint, out double station, out double offset)
        {
            station = double.NaN;
            offset = double.NaN;
            IPolyseg baseLine = alignmentInputSupport.BaseLine2;
            if (baseLine == null || refPoint.IsUndefined)
                return Point3D.Undefined;

            // The line is computed in the locked coordinate system on every call, so results
            // follow changes to that system.
            PolySeg line = baseLine.ComputePolySeg(mouseInputProperties.LockedCoordinateSystem);
            if (line == null || !line.FindPointFromPoint(refPoint, out var segment, out double parameter, out Point3D onLine, out double distance, out Vector3D slope, out double off, out Side side))
                return Point3D.Undefined;

            // Past an end, measure along the end segment's direction, as far as PolysegExtend allows.
            double beyond = 0.0;
            // This applies only when the foot of the pick is at or beyond an end. Example with
            // slope (1, 0), the start at (0, 0) and a pick at (-3, 4): beyond is -3, the anchor
            // moves to (-3, 0), the offset is 4 and the station is -3. If PolysegExtend is 2, the
            // pick is rejected.
            if (slope.IsValid && (distance <= 0.0 || distance >= line.Length()))
            {
                beyond = (refPoint.X - onLine.X) * slope.X + (refPoint.Y - onLine.Y) * slope.Y;
                // A projection pointing back into the line is dropped. At the start only negative
                // values count, and at the end only positive ones.
                if ((distance <= 0.0 && beyond > 0.0) || (distance > 0.0 && beyond < 0.0))
                    beyond = 0.0;
                // With PolysegExtend left at 0, any pick that projects past an end is rejected.
                if (Math.Abs(beyond) > PolysegExtend)
                    return Point3D.Undefined;
                onLine = new Point3D(onLine.X + beyond * slope.X, onLine.Y + beyond * slope.Y, onLine.Z);
                // The offset is measured in plan (X and Y only); Z takes no part.
                off = Math.Sqrt(Math.Pow(refPoint.X - onLine.X, 2) + Math.Pow(refPoint.Y - onLine.Y, 2));
            }

            station = distance + beyond;
            // Side.Left gives a negative offset; every other side gives a positive one.
            offset = side == Side.Left ? -off : off;
            return onLine;
        }

        public event EventHandler StationProviderChanged
        {
            add { stationProviderChanged += value; }
            remove { stationProviderChanged -= value; }
        }

        public void FireStationProviderChanged()
        {
            // Listeners run before the cursor parts are rebuilt.
            stationProviderChanged?.Invoke(this, EventArgs.Empty);
            DefineCursor();
        }

        /// <summary>
        /// A left click in a view is measured against the alignment; the editor takes the station and
        /// offset, shows them and moves on.
        /// </summary>
        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            // Only a left-button release is measured. While the input is read-only, clicks are
            // ignored.
            if (e.Button != eMouseButtons.Left || coordinateMouseInput.ReadOnly)
                return;

            // Views that are not IViewBase cannot pick a location and are ignored.
            var viewBase = sendingView as IViewBase;
            if (viewBase == null)
                return;

            Point3D location = viewBase.PickLocation(new Point(e.X, e.Y));
            if (location.IsUndefined)
                return;

            Point3D anchor = FindAnchorPoint(location, out double station, out double offset);
            // A pick that cannot be measured changes nothing: the click location and snapped point
            // keep their earlier values.
            if (anchor.IsUndefined || double.IsNaN(station))
                return;

            // These are set before the editor is told, so they already hold this click when
            // OnFoundPoint runs.
            coordinateMouseInput.ClickLocation = location;
            coordinateMouseInput.ClickWindow = sendingView;
            visualSnaps.SnappedPoint = anchor;

            customControl.InputMethod = InputMethod.Graphic;
            alignmentInputSupport.OnFoundPoint(anchor, station, offset);
            coordinateInputSupport.UpdateDisplay();
            customControl.OnValueChanged(new ValueChangedEventArgs(InputMethod.Graphic));
            // The tab comes last, after the display has been updated and the value change raised.
            mouseInput.DoAutomaticTab();
        }

        /// <summary>
        /// Chooses the cursor parts: the cross-hair and the pick aperture as the editor's settings ask.
        /// The station cursor is always shown.
        /// </summary>
        public void DefineCursor()
        {
            // The parts list is rebuilt from scratch. A cursor that is null after unload is left
            // out.
            var parts = new List<ISimpleCursor>();
            if (ShowCrossHairCursor && crossHairCursor != null)
                parts.Add(crossHairCursor);
            if (PickApertureEnabled && pickCursor != null)
                parts.Add(pickCursor);
            cursorComponents = parts.ToArray();
            clientSupport.GestureDispatcher.RedisplayCursor();
        }

        private bool AllowMouseInput(IViewSupportsCursor view)
        {
            return alignmentInputSupport.StationProvider != null || alignmentInputSupport.BaseLine2 != null;
        }

        private void OnShowCursor(ICollection interestedParties, IViewSupportsCursor view, Point p, ShowCursorArgs e)
        {
            // Another handler has already drawn the cursor.
            if (e.Handled)
                return;

            // When there are parts of our own, the host cursor is hidden so it is not drawn twice.
            view.HostCursor = cursorComponents.Length > 0 ? ViewCursorType.Invisible : ViewCursorType.DisplayedByGDI;

            foreach (ISimpleCursor part in cursorComponents)
                clientSupport.GestureDispatcher.PushVisibleCursor(part.Show(interestedParties, view, p));

            // The station cursor is drawn whenever it exists, whatever the settings say, even when
            // the station provider is null.
            if (stationCursor != null)
                clientSupport.DoStationCursor(stationCursor, alignmentInputSupport.StationProvider, interestedParties, view, p);

            mouseInput.OnShowGdiCursor(interestedParties, view, p);

            e.Handled = true;
        }

        private void CreateCursors()
        {
            // The constructor and OnLoadControl both call this, so cursors that are still alive
            // are kept rather than replaced.
            crossHairCursor = crossHairCursor ?? new CrossHairCursor(clientSupport.InputSettings, null);
            pickCursor = pickCursor ?? new PickApertureCursor(clientSupport.InputSettings, null);
            stationCursor = stationCursor ?? new StationCursor(clientSupport.InputSettings, null);
        }

        private void OnLoadControl()
        {
            CreateCursors();
            DefineCursor();
        }

        private void OnUnloadControl()
        {
            // The parts are cleared before disposal so OnShowCursor never draws a disposed part.
            cursorComponents = Array.Empty<ISimpleCursor>();
            crossHairCursor?.Dispose();
            pickCursor?.Dispose();
            stationCursor?.Dispose();
            // Setting these to null makes the next load create new cursors.
            crossHairCursor = null;
            pickCursor = null;
            stationCursor = null;
        }
    }
}
