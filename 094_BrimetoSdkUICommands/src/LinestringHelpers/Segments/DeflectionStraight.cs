/*
 * Collects the input for one deflection-straight segment of a linestring on the command line and
 * returns a setter that writes that input into the segment element. GetSetValueMethod reads the
 * deflection-type and angle-from keyword groups from the command settings. Depending on the type,
 * it prompts for an angle or a bearing, then for a length, and then resolves an elevation from the
 * view, the UCS, the saved default or a prompt. The edit-control cursor and changed handlers
 * orient the angle and bearing controls against the last segment and reject invalid values, while
 * the preview handlers draw a line from the linestring end. The returned setter saves the chosen
 * values back into the command settings, where the keyword builders and default getters read them
 * on the next run.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;

namespace Brimeto.Sdk.UI.Commands.LinestringHelpers.Segments
{
    public partial class DeflectionStraight : SegmentBase
    {
        /// <summary>
        /// Keyword values for the deflection types and angle-from choices. They are also the values
        /// stored under the setting keys, so renaming one makes previously saved settings fall back
        /// to their defaults.
        /// </summary>
        private const string StraightAheadKey = "StraightAhead";
        private const string SpecifiedAngleKey = "SpecifiedAngle";
        private const string SpecifiedDirectionKey = "SpecifiedDirection";
        private const string BacksightKey = "FromBackSight";
        private const string ForesightKey = "Foresite";
        /// <summary>
        /// Setting names under which the last used type, angle, angle-from choice and length are
        /// saved. The angle setting holds both specified angles and bearings.
        /// </summary>
        private const string DeflectionAngleTypeSettingKey = "DeflectionStraight_Constant_DeflectionAngleType";
        private const string SpecifiedAngleSettingKey = "DeflectionStraight_Constant_SpecifiedAngle";
        private const string AngleFromSettingKey = "DeflectionStraight_Constant_AngleFrom";
        private const string LengthSettingKey = "DeflectionStraight_Constant_Length";
        private const string PerpendicularLeftKey = "PerpendicularLeft";
        private const string PerpendicularRightKey = "PerpendicularRight";

        public override System.Type SegmentType => typeof(IDeflectionStraightSegment);

        public override bool NeedInput => true;

        /// <summary>
        /// Returns (false, null) as soon as any prompt reports it was not handled; otherwise it
        /// returns true with a setter closure. Angle, length and elevation start as NaN so the loop
        /// can tell an unanswered angle from a given one.
        /// </summary>
        public override async Task<(bool isComplete, Action<IElement> setValue)> GetSetValueMethod(ICommandLineCommandPlatform platform, InputHelper inputHelper)
        {
            KeywordGroup defType = GetDeflectionAngleTypeKeyword(platform.ClientSupport.CommandSettings);
            KeywordGroup autoElevation = LocationBase.GetAutoAdvancedElevationKeyword(platform.ClientSupport.CommandSettings);
            KeywordGroup angleFrom = GetAngleFromKeywords(platform.ClientSupport.CommandSettings);
            bool isSheetView = CommandHelper.IsSheetViewEntity(inputHelper.Linestring);
            // A UCS counts as local only when it is present and not the identity; an identity UCS
            // is treated like no UCS when elevation is resolved.
            bool isLocalUcs = inputHelper.UCS != null && !inputHelper.UCS.IsIdentity;
            double angle = double.NaN;
            double elevation = double.NaN;
            double length = double.NaN;

            // Repeats until an angle is set or the command ends. For the fixed types the angle is
            // only assigned after the length prompt, so one pass is enough for them.
            while (platform.CommandRunning && double.IsNaN(angle))
            {
                if (defType.CurrentKeyword.Value.Equals(SpecifiedAngleKey))
                {
                    var result = await GetDeflectionAngle(platform, inputHelper, defType, angleFrom);
                    angle = result.Angle;
                    // The angle is copied before this check, but an unhandled result ends the
                    // whole input with no setter.
                    if (result.HandleResult == false) return (false, null);
                }
                else if (defType.CurrentKeyword.Value.Equals(SpecifiedDirectionKey))
                {
                    var result = await GetDirection(platform, inputHelper, defType, angleFrom);
                    angle = result.Direction;
                    if (result.HandleResult == false) return (false, null);
                }
                if ((defType.CurrentKeyword.Equals(SpecifiedAngleKey) || defType.CurrentKeyword.Equals(SpecifiedDirectionKey)) && double.IsNaN(angle)) continue;

                // Elevation keywords are not offered at the length prompt in sheet views or under
                // a local UCS, because elevation is decided there without asking.
                KeywordGroup elevationKeywords = (isSheetView || isLocalUcs) ? null : autoElevation;
                // A separate copy, so any preview offset applied below never reaches the angle
                // that is stored.
                double previewAngle = angle;
                if (!double.IsNaN(previewAngle))
                {
                    if (angleFrom.CurrentKeyword.Equals(ForesightKey))
                        if (!defType.CurrentKeyword.Equals(SpecifiedDirectionKey))
                            previewAngle += System.Math.PI / 2;
                }
                // For the fixed types previewAngle is still NaN here, since their angle is only
                // assigned after this call.
                var (lengthHandled, segmentLength) = await GetSegmentLength(platform, inputHelper, defType, elevationKeywords, previewAngle);
                length = segmentLength;
                if (lengthHandled == false) return (false, null);
                if (defType.CurrentKeyword.Equals(SpecifiedAngleKey) || defType.CurrentKeyword.Equals(SpecifiedDirectionKey)) continue;

                // Fixed types get their angle only now, in radians relative to the previous
                // segment: left is π/2 ≈ 1.5708, right is 3π/2 ≈ 4.7124 rather than −π/2, and
                // straight ahead is 0. Any other keyword value throws.
                switch (defType.CurrentKeyword.Value)
                {
                    case PerpendicularLeftKey:
                        {
                            angle = System.Math.PI / 2;
                            break;
                        }
                    case PerpendicularRightKey:
                        {
                            angle = 3 * System.Math.PI / 2;
                            break;
                        }
                    case StraightAheadKey:
                        {
                            angle = 0;
                            break;
                        }
                    default:
                        {
                            throw new Exception(StringTable.General_Error_UnexpectedErrorOccurred);
                        }
                }
            }

            // Cleared only once angle and length are in, before elevation is resolved.
            inputHelper.IsFirstInput = false;
            // Elevation priority: sheet views leave it NaN, a local UCS takes its planar offset,
            // auto elevation reads the saved default, and only otherwise is the user asked.
            if (isSheetView)
            {
                elevation = double.NaN;
            }
            else if (isLocalUcs)
            {
                elevation = UCSHelper.PlanarOffset(inputHelper.UCS);
            }
            else if (autoElevation.CurrentKeyword != null)
            {
                elevation = LocationBase.GetDefaultElevation(platform.ClientSupport.CommandSettings);
            }
            else
            {
                var (elevationHandled, elevationValue) = await LocationBase.GetElevation(platform, null, double.NaN);
                elevation = elevationValue;
                if (elevationHandled == false) return (false, null);
            }
            // Marks the two cases in which the user did not choose the elevation, so the setter
            // does not overwrite the saved elevation settings with it.
            bool elevationSkipped = isSheetView || isLocalUcs;

            // The closure reads the current keywords of defType, angleFrom and autoElevation when
            // it runs, not now. Angle, length and elevation are no longer changed after this
            // point.
            return (true, element => SetDeflectionStraightValue(element, platform, defType.CurrentKeyword.Value, angle, angleFrom.CurrentKeyword.Value, length, autoElevation.CurrentKeyword != null, elevation, elevationSkipped));
        }

        /// <summary>
        /// Prompts for a deflection angle, offering the deflection-type, angle-from and closing
        /// keywords. It returns the angle negated and negates the saved default on the way in. For
        /// example, entering 30° (≈0.5236 rad) returns −0.5236, which the setter saves; the next
        /// prompt then offers −(−0.5236) = 0.5236, that is, 30° again.
        /// </summary>
        private static async Task<(bool HandleResult, double Angle)> GetDeflectionAngle(ICommandLineCommandPlatform platform, InputHelper inputHelper, KeywordGroup defType, KeywordGroup angleFrom)
        {
            // NaN when nothing has been saved, which selects the prompt variant without a default.
            // The saved value may be a bearing, since both share one setting.
            var defaultAngle = GetDefaultAngle(platform.ClientSupport.CommandSettings);

            // prompt
            ClassifiedKeywordGroups keywordGroups = new ClassifiedKeywordGroups(null, null);
            keywordGroups.Add(defType);
            keywordGroups.Add(StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_AngleFrom);
            keywordGroups.Add(StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_Length);
            keywordGroups.Add(StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_EndOfLinestring);
            keywordGroups.Add(StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_Distance);
            keywordGroups.Add(angleFrom);
            // The close keyword group is offered only when the helper allows closing, together
            // with the value of its first keyword.
            if (inputHelper.CanClose == true)
            {
                keywordGroups.Add(inputHelper.CloseKeyword);
                keywordGroups.Add(inputHelper.CloseKeyword.Keywords[0].Value);
            }
            var keywords = keywordGroups.GetKeywords(new KeywordGroup[] { inputHelper.SegmentType, inputHelper.CurrentTypeKeyword });

            // events
            Action<IAngularEditControl> cursorEvent = (editControl) => AngularControlCursorEvent(editControl, inputHelper, angleFrom);
            Func<IAngularEditControl, bool> changedEvent = (editControl) => AngularControlChangedEvent(editControl, platform);

            // get angle
            while (platform.CommandRunning)
            {
                var response =
                    (double.IsNaN(defaultAngle)) ?
                    await platform.GetAngleOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_DeflectionStraight_EnterAngle, keywords, null, cursorEvent, changedEvent, null) :
                    await platform.GetAngleOrDefaultAngleOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_DeflectionStraight_EnterAngle, keywords, -defaultAngle, cursorEvent, changedEvent, null);
                var (angle, repeat, setExit) = inputHelper.ProcessResponse(platform, response, keywordGroups);
                if (setExit)
                {
                    // An exit returns a NaN angle; whether it counts as handled depends on the
                    // deflection type that is current at that moment.
                    return (defType.CurrentKeyword.Equals(SpecifiedAngleKey) == false, double.NaN);
                }
                if (repeat == false)
                {
                    return (true, -angle);
                }
            }
            // Reached only when the command stopped running, and reported as not handled.
            return (false, double.NaN);
        }

        /// <summary>
        /// Same flow as GetDeflectionAngle but for a bearing. The angle-from group is not offered
        /// but an across-from caption is, and neither the default nor the result is negated, so the
        /// direction is stored exactly as the platform returns it.
        /// </summary>
        private static async Task<(bool HandleResult, double Direction)> GetDirection(ICommandLineCommandPlatform platform, InputHelper inputHelper, KeywordGroup defType, KeywordGroup angleFrom)
        {
            var defaultAngle = GetDefaultAngle(platform.ClientSupport.CommandSettings);

            // prompt
            ClassifiedKeywordGroups keywordGroups = new ClassifiedKeywordGroups(null, null);
            keywordGroups.Add(defType);
            keywordGroups.Add(StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_Length);
            keywordGroups.Add(StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_EndOfLinestring);
            keywordGroups.Add(StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_AcrossFrom);
            keywordGroups.Add(StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_Distance);
            if (inputHelper.CanClose == true)
            {
                keywordGroups.Add(inputHelper.CloseKeyword);
                keywordGroups.Add(inputHelper.CloseKeyword.Keywords[0].Value);
            }
            var keywords = keywordGroups.GetKeywords(new KeywordGroup[] { inputHelper.SegmentType, inputHelper.CurrentTypeKeyword });

            // events
            Action<IBearingEditControl> cursorEvent = (editControl) => BearingControlCursorEvent(editControl, inputHelper);
            Func<IBearingEditControl, bool> changedEvent = (editControl) => BearingControlChangedEvent(editControl, platform);

            // get bearing
            while (platform.CommandRunning)
            {
                var response =
                    (double.IsNaN(defaultAngle)) ?
                    await platform.GetBearingOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_EnterBearing, keywords, null, cursorEvent, changedEvent, null) :
                    await platform.GetBearingOrDefaultBearingOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_EnterBearing, keywords, defaultAngle, cursorEvent, changedEvent, null);
                var (direction, repeat, setExit) = inputHelper.ProcessResponse(platform, response, keywordGroups);
                if (setExit)
                {
                    return (defType.CurrentKeyword.Equals(SpecifiedDirectionKey) == false, double.NaN);
                }
                if (repeat == false)
                {
                    return (true, direction);
                }
            }
            return (false, double.NaN);
        }

        /// <summary>
        /// Prepares the angle control before input: projection transforms on, UCS and coordinate
        /// system locked, anchor at the linestring end, and zero direction taken from the
        /// linestring's segments.
        /// </summary>
        private static void AngularControlCursorEvent(IAngularEditControl editControl, InputHelper inputHelper, KeywordGroup angleFrom)
        {
            editControl.ProjectionPlaneTransform_Input = true;
            editControl.ProjectionPlaneTransform_Output = true;
            editControl.LockedUCS = inputHelper.UCS;
            editControl.LockedCoordinateSystem = inputHelper.CoordinateSystem;
            editControl.AnchorPoint = new MousePosition(inputHelper.TargetView, inputHelper.EndOfLinestring, inputHelper.CoordinateSystem);
            var linestringEx = inputHelper.Linestring;
            var polyseg = linestringEx?.ComputePolySeg();
            if (polyseg.LastSegment != null)
            {
                // compute vector of previous segment
                Vector3D vector = Vector3D.Invalid;
                Point3D basePoint;
                // For a closed linestring with more than two elements, the direction and base
                // point come from the segment before the last one; otherwise they come from the
                // last segment itself.
                if (inputHelper.Linestring.Closed && inputHelper.Linestring.ElementCount > 2)
                {
                    var polysegPrevious = polyseg.Previous(polyseg.LastSegment);
                    if (polysegPrevious != null) polysegPrevious.Slope(double.NaN, out vector);
                    // This repeats the Previous lookup. Its end point becomes the base point, or
                    // Undefined if there is none, in which case the vector also stays Invalid.
                    var previousPoint = polyseg.Previous(polyseg.LastSegment);
                    basePoint = (previousPoint != null) ? previousPoint.EndPoint : Point3D.Undefined;
                }
                else
                {
                    polyseg.LastSegment.Slope(double.NaN, out vector);
                    basePoint = polyseg.LastSegment.EndPoint;
                }
                // A vector that is neither 2D nor 3D, such as one left Invalid, makes the method
                // return and leaves ZeroDirection as it was.
                if (vector.Is2D == false)
                    if (vector.Is3D == false)
                        return;
                // With Foresight selected, the reference is the reversed segment direction.
                if (angleFrom.CurrentKeyword.Value.Equals(ForesightKey))
                    vector.Rotate180();
                // Under a UCS the vector is flattened, and the base point's Z is negated and
                // shifted by the planar offset (Z 5 with offset 2 gives −3). Both ends are then
                // carried through the UCS and the vector is rebuilt from the transformed points.
                if (inputHelper.UCS != null)
                {
                    vector.Z = 0;
                    basePoint.Z = -basePoint.Z + UCSHelper.PlanarOffset(inputHelper.UCS);
                    var endPoint = basePoint + vector;
                    basePoint = inputHelper.UCS.TransformPoint(basePoint);
                    endPoint = inputHelper.UCS.TransformPoint(endPoint);
                    vector = new Vector3D(basePoint, endPoint);
                }
                editControl.ZeroDirection = vector;
            }
            else if (inputHelper.UCS != null)
            {
                // With no last segment, the UCS's first row serves as the zero direction, reversed
                // as well for Foresight.
                var direction = inputHelper.UCS.Row(0);
                if (angleFrom.CurrentKeyword.Value.Equals(ForesightKey))
                    direction.Rotate180();
                editControl.ZeroDirection = direction;
            }
        }

        /// <summary>
        /// A NaN angle means the input gave no usable angle; the invalid-input message is written
        /// and false is returned to the control.
        /// </summary>
        private static bool AngularControlChangedEvent(IAngularEditControl editControl, ICommandLineCommandPlatform platform)
        {
            if (double.IsNaN(editControl.Angle))
            {
                platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidInput);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors AngularControlCursorEvent but sets the bearing control's Reference to the
        /// segment vector's angle, with no Foresight reversal. With no segment but a UCS, the
        /// reference is 0.
        /// </summary>
        private static void BearingControlCursorEvent(IBearingEditControl editControl, InputHelper inputHelper)
        {
            editControl.ProjectionPlaneTransform_Input = true;
            editControl.ProjectionPlaneTransform_Output = true;
            editControl.LockedUCS = inputHelper.UCS;
            editControl.LockedCoordinateSystem = inputHelper.CoordinateSystem;
            editControl.AnchorPoint = new MousePosition(inputHelper.TargetView, inputHelper.EndOfLinestring, inputHelper.CoordinateSystem);
            var linestringEx = inputHelper.Linestring;
            var polyseg = linestringEx?.ComputePolySeg();
            if (polyseg.LastSegment != null)
            {
                // compute vector of previous segment
                Vector3D vector = Vector3D.Invalid;
                Point3D basePoint;
                if (inputHelper.Linestring.Closed && inputHelper.Linestring.ElementCount > 2)
                {
                    var polysegPrevious = polyseg.Previous(polyseg.LastSegment);
                    if (polysegPrevious != null) polysegPrevious.Slope(double.NaN, out vector);
                    var previousPoint = polyseg.Previous(polyseg.LastSegment);
                    basePoint = (previousPoint != null) ? previousPoint.EndPoint : Point3D.Undefined;
                }
                else
                {
                    polyseg.LastSegment.Slope(double.NaN, out vector);
                    basePoint = polyseg.LastSegment.EndPoint;
                }
                if (vector.Is2D == false)
                    if (vector.Is3D == false)
                        return;
                if (inputHelper.UCS != null)
                {
                    vector.Z = 0;
                    basePoint.Z = -basePoint.Z + UCSHelper.PlanarOffset(inputHelper.UCS);
                    var endPoint = basePoint + vector;
                    basePoint = inputHelper.UCS.TransformPoint(basePoint);
                    endPoint = inputHelper.UCS.TransformPoint(endPoint);
                    vector = new Vector3D(basePoint, endPoint);
                }
                editControl.Reference = vector.Angle;
            }
            else if (inputHelper.UCS != null)
            {
                editControl.Reference = 0.0;
            }
        }

        private static bool BearingControlChangedEvent(IBearingEditControl editControl, ICommandLineCommandPlatform platform)
        {
            if (double.IsNaN(editControl.Direction))
            {
                platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidInput);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only locks the coordinate system and anchors the distance at the linestring end; no UCS
        /// is locked here.
        /// </summary>
        private static void DistanceControlCursorEvent(IDistanceEditControl editControl, InputHelper inputHelper)
        {
            editControl.LockedCoordinateSystem = inputHelper.CoordinateSystem;
            editControl.AnchorPoint = new MousePosition(inputHelper.TargetView, inputHelper.EndOfLinestring, inputHelper.CoordinateSystem);
        }

        /// <summary>
        /// A distance of 0 or −3 is reported just like NaN, so an accepted distance is positive.
        /// </summary>
        private static bool DistanceControlChangedEvent(IDistanceEditControl editControl, ICommandLineCommandPlatform platform)
        {
            if (double.IsNaN(editControl.Distance) || editControl.Distance <= 0)
            {
                platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidInput);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps the current deflection type to the preview angle. Fixed types use their constants,
        /// and specified types use the passed angle and draw nothing while it is NaN. A specified
        /// direction is drawn as an absolute angle rather than relative to the last segment.
        /// </summary>
        private static void DistancePreviewEvent(object sender, GdiCursorEventArgs e, ICommandLineCommandPlatform platform, InputHelper inputHelper, KeywordGroup defType, double angle)
        {
            var relativeAngle = true;
            double angleValue = double.NaN;
            switch (defType.CurrentKeyword.Value)
            {
                case PerpendicularLeftKey:
                    {
                        angleValue = System.Math.PI / 2;
                        break;
                    }
                case PerpendicularRightKey:
                    {
                        angleValue = 3 * System.Math.PI / 2;
                        break;
                    }
                case StraightAheadKey:
                    {
                        angleValue = 0;
                        break;
                    }
                case SpecifiedAngleKey:
                    {
                        if (double.IsNaN(angle)) return;
                        angleValue = angle;
                        break;
                    }
                case SpecifiedDirectionKey:
                    {
                        relativeAngle = false;
                        if (double.IsNaN(angle)) return;
                        angleValue = angle;
                        break;
                    }
            }
            DeflectionStraightEvent(platform, e, inputHelper.LinestringInfo, relativeAngle, angleValue);
        }

        /// <summary>
        /// Draws a preview line from the linestring end whose length is the cursor's distance from
        /// that end but whose direction is fixed by the angle.
        /// </summary>
        private static void DeflectionStraightEvent(ICommandLineCommandPlatform platform, GdiCursorEventArgs e, LinestringInformation linestringInfo, bool relativeAngle, double angle)
        {
            var projection = e.MessagingView as I2DProjection;
            if (projection == null) return;
            // Draws nothing when exactly one of the linestring and the view has a UCS.
            if ((linestringInfo.UCS == null) != (e.MessagingView.WorldToUCS == null)) return;
            if (linestringInfo.Linestring == null || linestringInfo.Linestring.ElementCount == 0) return;
            var polyseg = linestringInfo.Linestring.ComputePolySeg();
            if (polyseg == null || polyseg.LastNode == null) return;

            Point3D start = linestringInfo.EndOfLinestring;
            // Missing Z values are filled in, the start with 0 and the cursor with the start's Z,
            // so the distance is measured in plan when no elevation is known.
            if (double.IsNaN(start.Z)) start.Z = 0;
            Point3D cursor = projection.ConvertPageToProject(new Point3D(e.MousePosition.X, e.MousePosition.Y));
            if (double.IsNaN(cursor.Z)) cursor.Z = start.Z;
            double distance = (start - cursor).Length;
            if (double.IsInfinity(distance)) return;

            // Direction stays 0 when there is no last segment or its vector is invalid, so a
            // relative angle then behaves like an absolute one.
            double direction = 0;
            if (polyseg.LastSegment != null)
            {
                Vector3D vector = Vector3D.Invalid;
                // Same segment choice as the cursor handlers: the one before the last for a closed
                // linestring with more than two elements.
                if (linestringInfo.Linestring.Closed && linestringInfo.Linestring.ElementCount > 2)
                {
                    var polysegPrevious = polyseg.Previous(polyseg.LastSegment);
                    if (polysegPrevious != null) polysegPrevious.Slope(double.NaN, out vector);
                }
                else
                {
                    polyseg.LastSegment.Slope(double.NaN, out vector);
                }
                if (vector.Is2D || vector.Is3D)
                    direction = vector.Angle;
            }

            Vector3D offset = default;
            // Example: with the last segment at 0.5 rad, PerpendicularLeft gives 0.5 + 1.5708 =
            // 2.0708 rad, while a specified direction of 1.2 rad is used as 1.2 whatever the
            // segment.
            offset.Angle = relativeAngle ? direction + angle : angle;
            offset.Length = distance;
            offset.Z = 0;
            // The offset is built flat and then transformed into the linestring's UCS.
            if (linestringInfo.UCS != null) offset = linestringInfo.UCS.TransformVector(offset);
            Point3D end = start + offset;
            // If the end still lacks a Z value, it takes the cursor's.
            if (double.IsNaN(end.Z)) end.Z = cursor.Z;

            Point3D startOnPage = projection.ConvertProjectToPage(start);
            Point3D endOnPage = projection.ConvertProjectToPage(end);
            var cursorInstructions = new DrawingInstructionHidingCollection();
            var line = new LineDrawingInstruction(e.MessagingView, startOnPage, endOnPage);
            cursorInstructions.PushInstruction(line.Xor());
            platform.DrawCursor(cursorInstructions);
        }

        /// <summary>
        /// Builds the five deflection types and selects the saved one. A missing setting falls back
        /// to PerpendicularLeft, and a saved value matching no keyword leaves the group's own
        /// selection in place.
        /// </summary>
        private static KeywordGroup GetDeflectionAngleTypeKeyword(ICommandSettings commandSettings)
        {
            // keyword defaults
            var keywordGroup = new KeywordGroup(new IKeyword[]
            {
                new Keyword(PerpendicularLeftKey, PerpendicularLeftKey, StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_PerpendicularLeft),
                new Keyword(PerpendicularRightKey, PerpendicularRightKey, StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_PerpendicularRight),
                new Keyword(StraightAheadKey, StraightAheadKey, StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_StraightAhead),
                new Keyword(SpecifiedAngleKey, SpecifiedAngleKey, StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_SpecifiedAngle),
                new Keyword(SpecifiedDirectionKey, SpecifiedDirectionKey, StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_SpecifiedBearing)
            }, StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_DeflectionAngle, true);

            // selection
            var defaultType = commandSettings.GetString(DeflectionAngleTypeSettingKey, PerpendicularLeftKey);
            if (keywordGroup.Keywords.Any(i => i.Value.Equals(defaultType))) keywordGroup.CurrentKeyword = keywordGroup.Get(defaultType);
            return keywordGroup;
        }

        private static void SetDefaultDeflectionAngleType(ICommandSettings commandSettings, string defaultType)
        {
            commandSettings.SetString(DeflectionAngleTypeSettingKey, defaultType);
        }

        /// <summary>
        /// Builds the Foresight and Backsight choices and selects the saved one, falling back to
        /// Foresight; an unknown saved value leaves the group's own selection.
        /// </summary>
        private static KeywordGroup GetAngleFromKeywords(ICommandSettings commandSettings)
        {
            // keyword defaults
            var keywordGroup = new KeywordGroup(new IKeyword[]
            {
                new Keyword(ForesightKey, ForesightKey, StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_Foresight),
                new Keyword(BacksightKey, BacksightKey, StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_Backsight)
            }, StringTable.CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_AngleFrom, true);

            // selection
            var defaultAngleFrom = commandSettings.GetString(AngleFromSettingKey, ForesightKey);
            if (keywordGroup.Keywords.Any(i => i.Value.Equals(defaultAngleFrom)))
                keywordGroup.CurrentKeyword = keywordGroup.Get(defaultAngleFrom);
            return keywordGroup;
        }

        private static void SetDefaultAngleFrom(ICommandSettings commandSettings, string defaultAngleFrom)
        {
            commandSettings.SetString(AngleFromSettingKey, defaultAngleFrom);
        }

        /// <summary>
        /// NaN when no angle or bearing has been saved; the prompts use that to pick the variant
        /// without a default.
        /// </summary>
        private static double GetDefaultAngle(ICommandSettings commandSettings)
        {
            return commandSettings.GetDouble(SpecifiedAngleSettingKey, double.NaN);
        }

        private static void SetDefaultAngle(ICommandSettings commandSettings, double defaultValue)
        {
            commandSettings.SetDouble(SpecifiedAngleSettingKey, defaultValue);
        }

        /// <summary>
        /// NaN when no length has been saved.
        /// </summary>
        private static double GetDefaultLength(ICommandSettings commandSettings)
        {
            return commandSettings.GetDouble(LengthSettingKey, double.NaN);
        }

        private static void SetDefaultLength(ICommandSettings commandSettings, double defaultValue)
        {
            commandSettings.SetDouble(LengthSettingKey, defaultValue);
        }

        /// <summary>
        /// Writes the collected values into the segment, then saves them as defaults for the next
        /// run.
        /// </summary>
        private void SetDeflectionStraightValue(IElement element, ICommandLineCommandPlatform platform, string angleType, double angle, string angleFrom, double length, bool autoElevation, double elevation, bool elevationSkipped)
        {
            var theSegment = element as IDeflectionStraightSegment;
            // Any element that is not a deflection-straight segment throws.
            if (theSegment == null) throw new Exception(StringTable.General_Error_UnexpectedErrorOccurred);
            theSegment.DeflectionAngle = angle;
            // Bearing for a specified direction, and Backsight only for a specified angle with
            // Backsight selected. Every other combination, including the fixed types, maps to
            // Foresight.
            theSegment.AngleType = angleType switch
            {
                SpecifiedDirectionKey => DeflectionAngleType.Bearing,
                _ => (angleType.Equals(SpecifiedAngleKey) && (angleFrom.Equals(ForesightKey) == false)) ? DeflectionAngleType.Backsight : DeflectionAngleType.Foresight,
            };
            theSegment.Length = length;
            theSegment.Elevation = elevation;
            SetDefaultDeflectionAngleType(platform.ClientSupport.CommandSettings, angleType);
            // The angle is saved only for the specified types, so a fixed type's constant angle
            // never replaces a typed default.
            if (angleType.Equals(SpecifiedAngleKey) || angleType.Equals(SpecifiedDirectionKey))
                SetDefaultAngle(platform.ClientSupport.CommandSettings, angle);
            SetDefaultAngleFrom(platform.ClientSupport.CommandSettings, angleFrom);
            // The length is saved for every type.
            SetDefaultLength(platform.ClientSupport.CommandSettings, length);
            // Elevation settings are left alone for sheet views and local UCSs. Otherwise the auto
            // flag is saved, and the default elevation is saved only when it was typed rather than
            // taken from the auto default.
            if (!elevationSkipped)
            {
                LocationBase.SaveAutoAdvancedElevation(platform.ClientSupport.CommandSettings, autoElevation);
                if (!autoElevation)
                    LocationBase.SaveDefaultElevation(platform.ClientSupport.CommandSettings, elevation);
            }
        }
    }
}
