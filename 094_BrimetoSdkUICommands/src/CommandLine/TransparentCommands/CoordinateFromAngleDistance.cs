/*
 * Produces a 3D coordinate for a coordinate prompt from an angle and a distance measured from the
 * control's anchor point, relative to a reference direction. PromptForAngle finds that reference
 * direction in one of three ways: from the anchor and its previous anchor, from a picked end
 * point, or, when there is no anchor, from a picked polyseg segment or two picked points. It
 * returns the reference angle, a setup action for the later angle prompt and a cursor view.
 * GetValue then loops over the angle and distance prompts, computes the point in the locked UCS,
 * writes it to the calling control and returns it. Any exception ends in an Escaped response,
 * including the cancellation thrown by the helpers on Escape.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI.Commands.Calculators;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Utils;

namespace Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands
{
    /// <summary>
    /// Transparent command that fills an ICoordinateEditControl with a point built from angle and
    /// distance input; Caption and Keyword come from the string-table fields below.
    /// </summary>
    public class CoordinateFromAngleDistance : ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Point3D, ICoordinateEditControl>>
    {
        /// <summary>
        /// Each keyword is built from one string-table entry, split into its first character, the
        /// remaining characters and the whole text.
        /// </summary>
        private readonly IKeyword _keyword = new Keyword(StringTable.CoordinateFromAngleDistance_m_Keyword_Angle_Distance.First().ToString(),
            new string(StringTable.CoordinateFromAngleDistance_m_Keyword_Angle_Distance.Skip(1).ToArray()),
            StringTable.CoordinateFromAngleDistance_m_Keyword_Angle_Distance);

        private readonly IKeyword _pointsKeyword = new Keyword(StringTable.CoordinateFromAngleDistance_m_PointsKeyword_Points.First().ToString(),
            new string(StringTable.CoordinateFromAngleDistance_m_PointsKeyword_Points.Skip(1).ToArray()),
            StringTable.CoordinateFromAngleDistance_m_PointsKeyword_Points);

        private readonly IKeyword _lineKeyword = new Keyword(StringTable.CoordinateFromAngleDistance_m_LineKeyword_Line.First().ToString(),
            new string(StringTable.CoordinateFromAngleDistance_m_LineKeyword_Line.Skip(1).ToArray()),
            StringTable.CoordinateFromAngleDistance_m_LineKeyword_Line);

        private readonly string _caption = StringTable.CoordinateFromAngleDistance_Caption_Angle_Distance;

        public string Caption => _caption;

        /// <summary>
        /// Returns OK with the computed coordinate, or the Escaped response built first if any
        /// prompt ends without OK or anything throws. When validateInputFunc is given it can reject
        /// a result and send the user back to the angle prompt.
        /// </summary>
        public async Task<IPlatformResponse<Point3D, ICoordinateEditControl>> GetValue(ICommandLineCommandPlatform platform,
            ICommandLineControl<ICoordinateEditControl> configuredControl,
            Func<ICoordinateEditControl, bool> validateInputFunc = null,
            ShowGdiCursorHandler cursorHandler = null)
        {
            // Starts as Escaped so every early return and the catch path report cancellation
            // without further setup.
            PlatformResponse<Point3D, ICoordinateEditControl> response = new PlatformResponse<Point3D, ICoordinateEditControl>
            {
                Status = ResponseStatus.Escaped,
                Control = configuredControl.Control
            };

            // PromptForAngle runs once only; a rejected result repeats just the angle and distance
            // prompts, reusing the same reference angle and angle-control setup.
            try
            {
                (double angle, Action<IAngularEditControl> configureAngularControl, IViewSupportsCursor startingCursor) = await PromptForAngle(platform, configuredControl.Control);

                while (true)
                {
                    // Reset on each pass so a view found on a rejected pass does not carry over.
                    // The first non-null of these wins: starting cursor, angle click window,
                    // assumed view, distance click window.
                    IViewSupportsCursor lockedCursor = startingCursor;

                    // Angle input is accepted only when finite; NaN or infinity keeps the prompt
                    // open.
                    IPlatformResponse<double, IAngularEditControl> angleResult = await platform.GetAngle(
                        StringTable.CoordinateFromAngleDistance_GetValue_Enter_Angle,
                        configureAngularControl,
                        control => control.Angle.IsInfinityOrNaN() == false,
                        cursorHandler);

                    if (angleResult.Status != ResponseStatus.OK)
                        return response;

                    // If the reference step gave no view, the view clicked for the angle is used,
                    // then the platform's assumed cursor view.
                    lockedCursor = lockedCursor ?? angleResult.Control.ClickWindow ?? platform.ClientSupport.InputSettings.AssumedCursorSupportingView;

                    // The distance prompt takes on the angle control's locked UCS, coordinate
                    // system and anchor, so a mouse-picked distance is measured from the same
                    // point in the same frame.
                    IPlatformResponse<double, IDistanceEditControl> distanceResult = await platform.GetDistance(
                        StringTable.CoordinateFromAngleDistance_GetValue_Enter_Distance,
                        editControl =>
                            {
                                editControl.ProjectionPlaneTransform_Input = true;
                                CustomControlExtensions.LockUCSAndCoordinateSystem(angleResult.Control, editControl);
                                editControl.AnchorPoint = angleResult.Control.AnchorPoint;
                                // Appends a check that accepts mouse input only from views whose
                                // UCS-to-world matrix equals the locked UCS, keeping clicks in the
                                // frame the calculation below assumes.
                                editControl.ValidateMouseInputFunc = (Func<IViewSupportsCursor, bool>) Delegate.Combine(editControl.ValidateMouseInputFunc,
                                    (Func<IViewSupportsCursor, bool>) (view => Matrix4D.Equals(editControl.LockedUCS, view.UCSToWorld)));
                            },
                        control => control.Distance.IsInfinityOrNaN() == false,
                        cursorHandler);

                    if (distanceResult.Status != ResponseStatus.OK)
                        return response;

                    // Only takes effect if lockedCursor is still null after the angle step.
                    lockedCursor = lockedCursor ?? distanceResult.Control.ClickWindow;

                    // The anchor is held in world coordinates; with a locked UCS it is moved into
                    // that UCS so the offset below is added in the UCS's XY plane.
                    Point3D anchorPoint = angleResult.Control.AnchorPoint.Position;

                    if (angleResult.Control.LockedUCS != null)
                        anchorPoint = Matrix4D.Inverse(angleResult.Control.LockedUCS).TransformPoint(anchorPoint);

                    // The entered angle is subtracted from the reference angle, so it turns
                    // clockwise from the reference direction. Example: reference 0, entered π/2,
                    // distance 3, anchor (10, 5): dx = cos(-π/2)·3 = 0, dy = sin(-π/2)·3 = -3,
                    // giving (10, 2).
                    double dx = Math.Cos(angle - angleResult.Value) * distanceResult.Value;
                    double dy = Math.Sin(angle - angleResult.Value) * distanceResult.Value;
                    // Z is fixed at 0, placing the point on the XY plane of the locked UCS, or of
                    // world when none is locked, whatever the anchor's own Z.
                    Point3D coordinate = new Point3D(anchorPoint.X + dx, anchorPoint.Y + dy, 0.0);
                    // Maps the UCS-space point back to world; without a locked UCS it is already
                    // in world.
                    coordinate = angleResult.Control.LockedUCS != null ? angleResult.Control.LockedUCS.TransformPoint(coordinate) : coordinate;

                    // Writes the result into the calling control with the control's own input
                    // projection and locked coordinate system. The casts require the control to
                    // implement IMouseInputProperties; a failed cast ends in the catch.
                    configuredControl.Control.SetCoordinate(coordinate,
                                                            ((IMouseInputProperties) configuredControl.Control).InputProject,
                                                            InputMethod.Distance_And_Angle,
                                                            ((IMouseInputProperties) configuredControl.Control).LockedCoordinateSystem,
                                                            lockedCursor);

                    configuredControl.Control.ClickWindow = lockedCursor;

                    // A rejection leaves the rejected coordinate set on the control and starts the
                    // angle prompt again.
                    if (validateInputFunc is Func<ICoordinateEditControl, bool> func && func(configuredControl.Control) == false)
                        continue;

                    response.Status = ResponseStatus.OK;
                    // Read back from the control rather than the local value, so the returned
                    // value is whatever SetCoordinate stored.
                    response.Value = configuredControl.Control.Coordinate;
                    response.Control = configuredControl.Control;

                    return response;
                }
            }
            catch
            {
                // Swallows every exception, including CommandLineInputCancelledException from the
                // reference prompts, and reports Escaped.
                return response;
            }
        }

        public IKeyword Keyword => _keyword;

        /// <summary>
        /// Chooses the reference direction and returns three things: its angle, an action that
        /// prepares the later angle prompt, and a view to use as cursor.
        /// </summary>
        private async Task<(double angle, Action<IAngularEditControl>, IViewSupportsCursor)> PromptForAngle(ICommandLineCommandPlatform platform,
                                                                                                         ICoordinateEditControl controlControl)
        {
            // Angle from the anchor to the previous anchor, measured in the locked UCS when one is
            // set; NaN means no usable pair exists.
            double angle = controlControl.GetAngleFromAnchorPointToPreviousAnchorPoint(
                controlControl.LockedUCS != null ? Matrix4D.Inverse(controlControl.LockedUCS) : null);

            if (!double.IsNaN(angle))
            {
                // With both anchors known no extra prompt is needed. The angle control measures
                // from the anchor with its zero direction pointing at the previous anchor,
                // matching the returned angle.
                return (angle,
                        angularEditControl =>
                            {
                                angularEditControl.ProjectionPlaneTransform_Input = true;
                                CustomControlExtensions.LockUCSAndCoordinateSystem(controlControl, angularEditControl);
                                angularEditControl.AnchorPoint = controlControl.AnchorPoint;
                                angularEditControl.PreviousAnchorPoint = controlControl.PreviousAnchorPoint;
                                angularEditControl.ZeroDirection = new Vector3D(controlControl.AnchorPoint.Position,
                                                                                controlControl.PreviousAnchorPoint);
                                angularEditControl.ArcSegmentStart = controlControl.PreviousAnchorPoint;

                                angularEditControl.ValidateMouseInputFunc = (Func<IViewSupportsCursor, bool>) Delegate.Combine(angularEditControl.ValidateMouseInputFunc,
                                    (Func<IViewSupportsCursor, bool>) (view => Matrix4D.Equals(angularEditControl.LockedUCS, view.UCSToWorld)));
                            },
                        controlControl.ClickWindow ?? controlControl.AnchorPoint?.SendingView);
            }

            // With no anchor at all, the reference must come from a picked segment or two new
            // points; otherwise only the missing second point is asked for.
            if (controlControl.AnchorPoint == null)
            {
                return await PromptFromReferenceLineAndTwoPoints(platform, controlControl);
            }

            return await PromptFromOnePoint(platform, controlControl);
        }

        /// <summary>
        /// Asks for one point, rubber-banded from the existing anchor, and uses the direction from
        /// the anchor to that point as the reference.
        /// </summary>
        private async Task<(double, Action<IAngularEditControl>, IViewSupportsCursor)> PromptFromOnePoint(ICommandLineCommandPlatform platform,
                                                                                                       ICoordinateEditControl controlControl)
        {
            Action<IAngularEditControl> configureAngularControl = null;
            // An existing click window takes priority over any view found later.
            IViewSupportsCursor cursor = controlControl.ClickWindow;

            IPlatformResponse<Point3D, ICoordinateEditControl> secondPoint = await platform.GetCoordinate(
                StringTable.CoordinateFromAngleDistance_GetStartingAngleFromOnePoint_Pick_end_point,
                editControl =>
                    {
                        editControl.ProjectionPlaneTransform_Input = true;
                        CustomControlExtensions.LockUCSAndCoordinateSystem(controlControl, editControl);
                        editControl.AnchorPoint = controlControl.AnchorPoint;
                        // The |= keeps the control's existing cursor style flags and adds the
                        // rubber band.
                        editControl.CursorStyle |= CursorStyle.RubberBand;

                        editControl.ValidateMouseInputFunc = (Func<IViewSupportsCursor, bool>) Delegate.Combine(editControl.ValidateMouseInputFunc,
                            (Func<IViewSupportsCursor, bool>) (view => Matrix4D.Equals(editControl.LockedUCS, view.UCSToWorld)));
                    },
                control => control.Coordinate.Dimensions >= 2);

            // Escape aborts the whole command through the exception caught in GetValue; only the
            // Escaped status is checked here.
            if (secondPoint.Status == ResponseStatus.Escaped)
                throw new CommandLineInputCancelledException();

            // anchorPoint stays in world for the zero direction, while previousPoint is the same
            // point moved into the locked UCS for the angle.
            Point3D anchorPoint = controlControl.AnchorPoint.Position;
            Point3D previousPoint = anchorPoint;

            if (controlControl.LockedUCS != null)
            {
                previousPoint = Matrix4D.Inverse(controlControl.LockedUCS).TransformPoint(previousPoint);
            }

            // Example: anchor (0, 0) in the UCS and picked point (1, 1) give Atan2(1, 1) = π/4.
            double angle = Math.Atan2(secondPoint.Value.Y - previousPoint.Y, secondPoint.Value.X - previousPoint.X);
            // Kept as a deferred action, so the angle control is configured each time GetValue
            // opens the angle prompt.
            configureAngularControl = editControl =>
                {
                    // The picked point is converted to world so the zero direction and arc start
                    // share the world frame of the anchor position.
                    Point3D endPoint = CustomControlExtensions.GetCoordinateInWCS(secondPoint.Control);
                    editControl.ProjectionPlaneTransform_Input = true;
                    CustomControlExtensions.LockUCSAndCoordinateSystem(controlControl, editControl);
                    editControl.AnchorPoint = controlControl.AnchorPoint;
                    editControl.PreviousAnchorPoint = endPoint;
                    editControl.ZeroDirection = new Vector3D(anchorPoint, endPoint);
                    editControl.ArcSegmentStart = endPoint;
                    editControl.ValidateMouseInputFunc = (Func<IViewSupportsCursor, bool>) Delegate.Combine(editControl.ValidateMouseInputFunc,
                        (Func<IViewSupportsCursor, bool>) (view => Matrix4D.Equals(editControl.LockedUCS, view.UCSToWorld)));
                };

            // Falls back to the end-point pick's click window, then the anchor's sending view.
            cursor = cursor ?? secondPoint.Control.ClickWindow ?? controlControl.AnchorPoint.SendingView;

            return (angle, configureAngularControl, cursor);
        }

        /// <summary>
        /// Used when there is no anchor: the user either picks a polyseg segment, whose direction
        /// becomes the reference, or chooses the points keyword and picks two points.
        /// </summary>
        private async Task<(double, Action<IAngularEditControl>, IViewSupportsCursor)> PromptFromReferenceLineAndTwoPoints(ICommandLineCommandPlatform platform,
                                                                                                                        ICoordinateEditControl controlControl)
        {
            // angle stays NaN and the setup action null unless one of the two branches below
            // completes.
            double angle = double.NaN;
            IViewSupportsCursor cursor = null;
            Action<IAngularEditControl> configureAngularControl = null;

            // Finds the segment of the picked polyseg nearest the pick point and returns its ends
            // in the polyseg's OCS. An entity that is not a polyseg, or one with no segment found,
            // yields null and undefined points.
            Func<ISelectEntityControl, (PolySeg polySeg, Point3D beginPoint, Point3D endPoint)> getClosestSegmentPoints = selectEntityControl =>
                {
                    if (selectEntityControl.Entity is IPolyseg polyseg
                        && polyseg.ComputePolySeg() is PolySeg linear)
                    {
                        Point3D beginPoint;
                        Point3D endPoint;

                        // When the OCS differs from the pick's UCS, the search runs on a world
                        // copy against the world pick point and the ends are brought back into the
                        // OCS. Otherwise OCS and UCS agree, so the pick point in entity UCS can be
                        // used directly.
                        if (!Matrix4D.Equals(linear.OCSToWorld, CustomControlExtensions.GetUCS(selectEntityControl)))
                        {
                            if (FilletChamferCommonCalculator.GetClosestSegment(linear.ToWorld(),
                                selectEntityControl.PickPointWorld,
                                out Segment segment))
                            {
                                beginPoint = linear.WorldToOCS.TransformPoint(segment.BeginPoint);
                                endPoint = linear.WorldToOCS.TransformPoint(segment.EndPoint);

                                return (linear, beginPoint, endPoint);
                            }
                        }
                        else
                        {
                            if (FilletChamferCommonCalculator.GetClosestSegment(linear,
                                selectEntityControl.PickPointEntityUcs,
                                out Segment segment))
                            {
                                return (linear, segment.BeginPoint, segment.EndPoint);
                            }
                        }
                    }

                    return (null, Point3D.Undefined, Point3D.Undefined);
                };

            // The type filter limits picks to IPolyseg entities, and the validation accepts only
            // those where a closest segment is found; the points keyword is offered as the
            // alternative.
            IPlatformResponse<ISnapIn, ISelectEntityControl> reflineResult = await platform.GetEntityOrKeyword(
                StringTable.CoordinateFromAngleDistance_GetStartingAngleFromTwoPoints_Pick_a_segment_to_set_reference_line,
                new IKeywordGroup[] { _pointsKeyword.ToGroup() },
                null,
                selectEntityControl => selectEntityControl.AddTypeFilter(typeof(IPolyseg)), IsToLineOrPointsKeywordOrAcceptableLineEntity);

            if (reflineResult.Status == ResponseStatus.Escaped)
                throw new CommandLineInputCancelledException();

            // The segment lookup is repeated on the accepted pick; validation has already required
            // a non-null polyseg with defined ends.
            if (reflineResult.Status == ResponseStatus.OK)
            {
                (PolySeg polySeg, Point3D beginPoint, Point3D endPoint) = getClosestSegmentPoints(reflineResult.Control);

                // A null OCS-to-world matrix means the OCS is already world.
                Point3D worldBeginPoint = polySeg.OCSToWorld?.TransformPoint(beginPoint) ?? beginPoint;
                Point3D worldEndPoint = polySeg.OCSToWorld?.TransformPoint(endPoint) ?? endPoint;

                // Transform into the UCS of the picked entity control
                if (!Matrix4D.Equals(polySeg.OCSToWorld, CustomControlExtensions.GetUCS(reflineResult.Control)))
                {
                    // A null UCS leaves the points in world.
                    Matrix4D transform = CustomControlExtensions.GetUCS(reflineResult.Control) != null
                        ? Matrix4D.Inverse(CustomControlExtensions.GetUCS(reflineResult.Control))
                        : null;

                    beginPoint = transform?.TransformPoint(worldBeginPoint) ?? worldBeginPoint;
                    endPoint = transform?.TransformPoint(worldEndPoint) ?? worldEndPoint;
                }

                // The direction runs from the segment's end toward its begin point. Example: begin
                // (0, 0), end (4, 0) gives Atan2(0, -4) = π.
                angle = Math.Atan2(beginPoint.Y - endPoint.Y, beginPoint.X - endPoint.X);

                configureAngularControl = editControl =>
                    {
                        editControl.ProjectionPlaneTransform_Input = true;
                        CustomControlExtensions.LockUCSAndCoordinateSystem(reflineResult.Control, editControl);
                        // The anchor sits at the segment's end point in world, with the pick
                        // window and the pick's coordinate system. The zero direction points back
                        // to the begin point, matching the angle above.
                        editControl.AnchorPoint = new MousePosition(reflineResult.Control.PickWindow,
                            worldEndPoint,
                            CustomControlExtensions.GetCoordinateSystem(reflineResult.Control));
                        editControl.PreviousAnchorPoint = worldBeginPoint;
                        editControl.ZeroDirection = new Vector3D(worldEndPoint, worldBeginPoint);
                        editControl.ArcSegmentStart = worldBeginPoint;
                        editControl.ValidateMouseInputFunc = (Func<IViewSupportsCursor, bool>) Delegate.Combine(editControl.ValidateMouseInputFunc,
                            (Func<IViewSupportsCursor, bool>) (view => Matrix4D.Equals(editControl.LockedUCS, view.UCSToWorld)));
                    };

                cursor = reflineResult.Control.PickWindow;
            }

            // Two-point alternative: the reference runs from the first point to the second.
            if (reflineResult.Status == ResponseStatus.Keyword && reflineResult.Keyword.IsEqualTo(_pointsKeyword))
            {
                IPlatformResponse<Point3D, ICoordinateEditControl> firstPoint = await platform.GetCoordinate(
                    StringTable.CoordinateFromAngleDistance_GetStartingAngleFromTwoPoints_Pick_start_point,
                    control => control.ProjectionPlaneTransform_Input = true,
                    control => control.Coordinate.Dimensions >= 2);

                if (firstPoint.Status == ResponseStatus.Escaped)
                    throw new CommandLineInputCancelledException();

                // cursor is still null in this branch, so this resolves to the first point's click
                // window or the platform's assumed view.
                cursor = cursor ??
                         firstPoint.Control.ClickWindow ??
                         platform.ClientSupport.InputSettings.AssumedCursorSupportingView;

                // The second pick is locked to the first pick's UCS and rubber-banded from it.
                IPlatformResponse<Point3D, ICoordinateEditControl> secondPoint = await platform.GetCoordinate(
                    StringTable.CoordinateFromAngleDistance_GetStartingAngleFromTwoPoints_Pick_end_point,
                    editControl =>
                        {
                            editControl.ProjectionPlaneTransform_Input = true;
                            CustomControlExtensions.LockUCSAndCoordinateSystem(firstPoint.Control, editControl);
                            PlatformExtensions.SetAnchorPointFromCoordinateControl(editControl, firstPoint.Control);
                            editControl.CursorStyle |= CursorStyle.RubberBand;

                            editControl.ValidateMouseInputFunc = (Func<IViewSupportsCursor, bool>) Delegate.Combine(editControl.ValidateMouseInputFunc,
                                (Func<IViewSupportsCursor, bool>) (view => Matrix4D.Equals(editControl.LockedUCS, view.UCSToWorld)));
                        },
                    control => control.Coordinate.Dimensions >= 2);

                if (secondPoint.Status == ResponseStatus.Escaped)
                    throw new CommandLineInputCancelledException();

                // Example: first (1, 1), second (1, 3) give Atan2(2, 0) = π/2.
                angle = Math.Atan2(secondPoint.Value.Y - firstPoint.Value.Y, secondPoint.Value.X - firstPoint.Value.X);

                // Both points are converted to world when the action runs. The anchor is taken
                // from the first point's control, and the zero direction runs from the first point
                // to the second.
                configureAngularControl = editControl =>
                    {
                        Point3D startPoint = CustomControlExtensions.GetCoordinateInWCS(firstPoint.Control);
                        Point3D endPoint = CustomControlExtensions.GetCoordinateInWCS(secondPoint.Control);
                        editControl.ProjectionPlaneTransform_Input = true;
                        CustomControlExtensions.LockUCSAndCoordinateSystem(firstPoint.Control, editControl);
                        PlatformExtensions.SetAnchorPointFromCoordinateControl(editControl, firstPoint.Control);
                        editControl.PreviousAnchorPoint = endPoint;
                        editControl.ZeroDirection = new Vector3D(startPoint, endPoint);
                        editControl.ArcSegmentStart = endPoint;
                        editControl.ValidateMouseInputFunc = (Func<IViewSupportsCursor, bool>) Delegate.Combine(editControl.ValidateMouseInputFunc,
                            (Func<IViewSupportsCursor, bool>) (view => Matrix4D.Equals(editControl.LockedUCS, view.UCSToWorld)));
                    };

                cursor = cursor ?? secondPoint.Control.ClickWindow;
            }

            return (angle, configureAngularControl, cursor);

            // Validation for the reference-line pick: accepts only entities for which
            // getClosestSegmentPoints returns a polyseg with both segment ends defined.
            bool IsToLineOrPointsKeywordOrAcceptableLineEntity(ISelectEntityControl selectEntityControl)
            {
                (PolySeg polySeg, Point3D beginPoint, Point3D endPoint) = getClosestSegmentPoints(selectEntityControl);

                return polySeg != null && !beginPoint.IsUndefined && !endPoint.IsUndefined;
            }
        }
    }
}
