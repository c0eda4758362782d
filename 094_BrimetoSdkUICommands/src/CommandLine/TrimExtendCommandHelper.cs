/*
 * Collects trim or extend input from the command line and then applies and reports the operation.
 * CreateTrimExtendInputDatas loops between a bounding-line mode and a distance mode. The mode is
 * held in a keyword group whose current keyword the mode helpers can switch when the user types
 * the other keyword. Selection helpers prompt for target lines, boundary polysegs or a distance.
 * DoTrimExtend runs TrimExtendCalculator on each target, updates the boundary list kept for the
 * next round, writes per-outcome counts to the console and saves the chosen method and distance in
 * command settings. ShowBoundaryHighlight and HideHighLight each install a highlighting action
 * that draws the boundaries or nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Utils;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    public static partial class TrimExtendCommandHelper
    {
        /// <summary>
        /// Serves as both the keyword name and value; mode dispatch compares CurrentKeyword.Value
        /// against these two constants.
        /// </summary>
        internal const string kwBoundingLine = "boundingLine";
        internal const string kwDistance = "distance";
        /// <summary>
        /// Line width passed to every highlight polyline and arc.
        /// </summary>
        private const int HighlightWidth = 2;
        /// <summary>
        /// Sampling step for segments that are neither lines nor arcs; a segment 1.0 long gets
        /// ceil(1.0 / 0.02) = 50 points.
        /// </summary>
        private const double PointSpacing = 0.02;
        /// <summary>
        /// Cap on samples per segment; a 5.0-long segment would need 250 points and is cut to 100.
        /// </summary>
        private const int MaxPointsPerSegment = 100;
        /// <summary>
        /// Length and distance threshold: shorter boundaries are rejected, and distances whose
        /// magnitude is at or below it are refused.
        /// </summary>
        private const double MinimumLength = 0.001;

        /// <summary>
        /// Returns null if the command stops before either mode helper produces a result. Otherwise
        /// it returns the last result from whichever helper ended the loop by reporting
        /// continueInput as false.
        /// </summary>
        public static async Task<TrimExtendInputData> CreateTrimExtendInputDatas(ICommandLineCommandPlatform platform, TrimExtendInputData defaultSetting, bool isTrim)
        {
            TrimExtendInputData result = null;
            string title = isTrim
                ? StringTable.CommandLine_TrimExtend_KeywordGroup_TrimMethodMode
                : StringTable.CommandLine_TrimExtend_KeywordGroup_ExtendMethodName;
            IKeyword[] keywords = new IKeyword[]
            {
                new Keyword(kwBoundingLine, kwBoundingLine, StringTable.CommandLine_TrimExtend_KeywordCaption_BoundingLine),
                new Keyword(kwDistance, kwDistance, StringTable.CommandLine_TrimExtend_KeywordCaption_Distance)
            };
            KeywordGroup methodKeywords = new KeywordGroup(keywords, title, true);
            // The starting mode comes from the saved setting: bounding line if ByBoundingLine is
            // set, otherwise distance.
            methodKeywords.CurrentKeyword = methodKeywords.Get(defaultSetting.ByBoundingLine ? kwBoundingLine : kwDistance);

            // Preselected lines are only used when the input holds no target entries yet and no
            // boundaries were kept from a previous round.
            if (!defaultSetting.Any())
            {
                if (defaultSetting.UsedBoundaries == null || !defaultSetting.UsedBoundaries.Any())
                {
                    // Keeps only selected lines whose computed horizontal polyseg is longer than
                    // MinimumLength; a null polyseg counts as length 0 and is dropped.
                    List<ISnapIn> lines = CommandHelper.GetLinesByEntities(platform.ClientSupport.GlobalSelection.SelectedMembers, s =>
                    {
                        var polyseg = ((IHorizontalPolyseg)(IPolyseg)s).ComputePolySeg();
                        double length = polyseg == null ? 0 : polyseg.Length();
                        return length > MinimumLength;
                    });
                    if (lines.Any())
                    {
                        defaultSetting.UsedBoundaries = lines.OfType<IPolyseg>().ToList();
                        // Preselected lines become boundaries, so bounding-line mode is forced
                        // even if the saved setting was distance.
                        methodKeywords.SetCurrentKeyword(kwBoundingLine);
                    }
                }
            }

            bool continueInput = true;
            // Each pass dispatches on the current keyword. A helper that switches the keyword and
            // returns continueInput true sends the next pass to the other mode.
            while (platform.CommandRunning && continueInput)
            {
                if (string.Equals(methodKeywords.CurrentKeyword.Value, kwBoundingLine))
                    (result, continueInput) = await GetInputByBoundingLine(methodKeywords, platform, isTrim, defaultSetting);
                else
                    (result, continueInput) = await GetInputByDistance(methodKeywords, platform, isTrim, defaultSetting);
            }

            // ByBoundingLine is taken from the keyword that was current when input ended, not from
            // the starting setting.
            if (result != null)
                result.ByBoundingLine = string.Equals(methodKeywords.CurrentKeyword.Value, kwBoundingLine);

            return result;
        }

        /// <summary>
        /// Re-prompts until at least one picked line has recorded pick intersections. Returns null
        /// on cancel, and an empty list if the command stops first.
        /// </summary>
        private static async Task<List<TrimExtendInputData.EntityWithCrossedPoints>> SelectTrimExtendLines(ICommandLineCommandPlatform platform, bool isTrim)
        {
            string prompt = isTrim
                ? StringTable.CommandLine_TrimLines_Prompt_SelectLines
                : StringTable.CommandLine_ExtendLines_Prompt_SelectLines;
            var lines = new List<TrimExtendInputData.EntityWithCrossedPoints>();
            // Captured from the setup callback so that, after the prompt returns, its
            // MostRecentPickIntersections can be matched to each picked entity.
            IMemberSelectionControl memberSelection = null;

            while (platform.CommandRunning && !lines.Any())
            {
                IPlatformResponse<ICollectionOfEntities, IMemberSelectionControl> response;
                // The avoider lives only for the duration of this single prompt, through the using
                // block.
                using (new PolygonSelectionAvoider(platform))
                {
                    response = await platform.GetEntityCollection(prompt,
                        control =>
                        {
                            // Hover and pick filter: resolves the serial through the project
                            // concordance and accepts only valid target lines.
                            control.IsEntityValidCallback = serial => IsValidTargetLine(((IProjectInternals)platform.ClientSupport.InputSettings.AssumedProject).Concordance.Lookup(serial));
                            memberSelection = control;
                        },
                        control =>
                        {
                            // Accepts the selection once at least one member is a valid line that
                            // EntityHasRotatedUCS does not reject.
                            foreach (ISnapIn selected in control.SelectedMembers(platform.ClientSupport.InputSettings.AssumedProject))
                            {
                                if (IsValidTargetLine(selected) && !EntityHasRotatedUCS(selected))
                                    return true;
                            }
                            return false;
                        },
                        null, false);
                }

                if (response.Status == PlatformResponseStatus.Cancel)
                    return null;

                // Only Cancel and Success are handled here; any other status throws.
                if (response.Status != PlatformResponseStatus.Success)
                    throw new Exception("Unexpected response status.");

                foreach (ISnapIn entity in response.Value)
                {
                    // The same two checks as the accept callback are repeated, because the
                    // returned collection may contain members that fail them.
                    if (IsValidTargetLine(entity) && !EntityHasRotatedUCS(entity))
                    {
                        Intersections intersections = memberSelection.MostRecentPickIntersections
                            .FirstOrDefault(p => p.Item1 == ((IUnique)entity).SerialNumber).Item2;
                        // Lines without recorded intersections are skipped; if none remain, the
                        // list stays empty and the loop prompts again.
                        if (intersections != null)
                            lines.Add(new TrimExtendInputData.EntityWithCrossedPoints(entity, intersections.Select(x => x.Point).ToList()));
                    }
                }
            }

            return lines;
        }

        /// <summary>
        /// Returns (null, false) on cancel and (null, true) when a mode keyword is typed. Otherwise
        /// it returns the boundaries with true, which is an empty list if the command stops before
        /// any valid pick.
        /// </summary>
        private static async Task<(List<IPolyseg>, bool)> SelectBoundaries(ICommandLineCommandPlatform platform, string titleText, KeywordGroup group)
        {
            var boundaries = new List<IPolyseg>();
            // Clears any prior selection so the boundary pick starts empty.
            platform.ClientSupport.GlobalSelection.ClearSelection();

            while (platform.CommandRunning && !boundaries.Any())
            {
                IPlatformResponse<ICollectionOfEntities, IMemberSelectionControl> response = await platform.GetEntityCollectionOrKeyword(titleText, new IKeywordGroup[] { group },
                    control =>
                    {
                        // Any polyseg may be hovered; the length rule is enforced only in the
                        // accept callback and when collecting results.
                        control.IsEntityValidCallback = serial => ((IProjectInternals)platform.ClientSupport.InputSettings.AssumedProject).Concordance.Lookup(serial) is IPolyseg;
                    },
                    control =>
                    {
                        foreach (ISnapIn selected in control.SelectedMembers(platform.ClientSupport.InputSettings.AssumedProject))
                        {
                            var polyseg = selected as IPolyseg;
                            if (polyseg != null)
                            {
                                var computed = ((IHorizontalPolyseg)polyseg).ComputePolySeg();
                                double length = computed == null ? 0 : computed.Length();
                                // Unlike the preselection filter in CreateTrimExtendInputDatas, a
                                // length exactly equal to MinimumLength is accepted here.
                                if (length >= MinimumLength)
                                    return true;
                            }
                        }
                        return false;
                    },
                    null, true);

                if (response.Status == PlatformResponseStatus.Cancel)
                    return (null, false);

                if (response.Status == PlatformResponseStatus.Success)
                {
                    foreach (ISnapIn entity in response.Value)
                    {
                        var boundary = entity as IPolyseg;
                        if (boundary != null)
                        {
                            var computed = ((IHorizontalPolyseg)boundary).ComputePolySeg();
                            double length = computed == null ? 0 : computed.Length();
                            if (length >= MinimumLength)
                                boundaries.Add(boundary);
                        }
                    }
                    // Replaces the highlight with this round's accepted boundaries; an empty list
                    // installs an action that draws nothing.
                    ShowBoundaryHighlight(platform, boundaries);
                }
                else if (response.Status == PlatformResponseStatus.Keyword)
                {
                    // A keyword counts only if it matches one in the group, including the current
                    // mode's own keyword. Setting it as current is what CreateTrimExtendInputDatas
                    // reads to choose the next mode.
                    if (group.Keywords.Any(k => string.Equals(response.Keyword.Value, k.Value)))
                    {
                        group.CurrentKeyword = group.Get(response.Keyword.Value);
                        return (null, true);
                    }
                    // Unknown keywords leave the loop running, so the user is prompted again.
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                }
                else
                {
                    throw new Exception("Unexpected response status.");
                }
            }

            return (boundaries, true);
        }

        /// <summary>
        /// Returns (value, true) on success, (NaN, false) on cancel, and (NaN, true) after
        /// switching to bounding-line mode.
        /// </summary>
        private static async Task<(double, bool)> GetDistance(ICommandLineCommandPlatform platform, string titleText, KeywordGroup group, double defaultDistance)
        {
            Func<IDistanceEditControl, bool> validate = control =>
            {
                // Only the magnitude is checked, so -0.5 passes while 0.0005 and NaN are refused
                // with a message.
                if (double.IsNaN(control.Distance) || Math.Abs(control.Distance) <= MinimumLength)
                {
                    platform.WriteToConsole(string.Format(StringTable.CommandLine_TrimExtend_Error_DistanceTooShort, MinimumLength));
                    return false;
                }
                return true;
            };

            while (true)
            {
                IPlatformResponse<double, IDistanceEditControl> response;
                // NaN as the default means no default distance is offered in the prompt.
                if (double.IsNaN(defaultDistance))
                    response = await platform.GetDistanceOrKeyword(titleText, new IKeywordGroup[] { group }, null, null, validate, null);
                else
                    response = await platform.GetDistanceOrDefaultDistanceOrKeyword(titleText, new IKeywordGroup[] { group }, defaultDistance, null, validate, null);

                if (response.Status == PlatformResponseStatus.Cancel)
                    return (double.NaN, false);

                if (response.Status == PlatformResponseStatus.Success)
                    return (response.Value, true);

                if (response.Status != PlatformResponseStatus.Keyword)
                    throw new Exception("Unexpected response status.");

                string keyword = response.Keyword.Value;
                // Typing the keyword of the mode already active just repeats the prompt.
                if (keyword == kwDistance)
                    continue;

                if (keyword == kwBoundingLine)
                {
                    group.CurrentKeyword = group.Get(response.Keyword.Value);
                    return (double.NaN, true);
                }

                platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
            }
        }

        /// <summary>
        /// The checks run in order. A non-editable Linestring is rejected, then any UtilityLine.
        /// Anything that is neither an ILinestringModifier nor a Linestring is rejected next. A
        /// survivor still has to be an IPolyseg to return true.
        /// </summary>
        public static bool IsValidTargetLine(ISnapIn snapin)
        {
            var linestring = snapin as Linestring;
            if (linestring != null && !linestring.Editable)
                return false;

            if (snapin is Brimeto.Vce.Utility.UtilityLine)
                return false;

            if (!(snapin is ILinestringModifier) && !(snapin is Linestring))
                return false;

            return snapin is IPolyseg;
        }

        /// <summary>
        /// True only for ILinestringModifier entities whose CanModifyLinestring status is anything
        /// other than Allowed; all other entities return false.
        /// </summary>
        public static bool EntityHasRotatedUCS(ISnapIn si)
        {
            var modifier = si as ILinestringModifier;
            if (modifier != null)
                return modifier.CanModifyLinestring() != LinestringModifyStatus.Allowed;

            return false;
        }

        /// <summary>
        /// Applies TrimExtendCalculator to each target entry, which yields the serials of the
        /// resulting entities and a result code. Returns every resulting serial once, in first-seen
        /// order.
        /// </summary>
        public static List<uint> DoTrimExtend(ICommandLineCommandPlatform platform, TrimExtendInputData trimExtendInputData, string methodKey, string distanceKey)
        {
            var deletedBoundaries = new List<uint>();
            IProject project = platform.ClientSupport.InputSettings.AssumedProject;
            var changedSerials = new List<uint>();
            var results = new List<Linestring.TrimExtendResult>();
            var boundarySerials = new List<uint>();

            foreach (var data in trimExtendInputData)
            {
                uint baseSerial = ((IUnique)data.TargetLine).SerialNumber;
                Linestring.TrimExtendResult result;
                uint[] serials = TrimExtendCalculator.TrimExtendLine(data, project, out result);
                // A target that is also a boundary counts as deleted when its own serial is absent
                // from the calculator's output. All of its output serials are then collected as
                // boundary candidates.
                bool isBoundary = trimExtendInputData.UsedBoundaries.Any(b => ((IUnique)b).SerialNumber == baseSerial);
                if (isBoundary && !serials.Any(s => s == baseSerial))
                    deletedBoundaries.Add(baseSerial);

                foreach (uint serial in serials)
                {
                    if (isBoundary)
                        boundarySerials.Add(serial);
                    // Removes duplicates while keeping order, since one serial can come from more
                    // than one target.
                    if (!changedSerials.Contains(serial))
                        changedSerials.Add(serial);
                }
                results.Add(result);
            }

            // In bounding-line mode the kept boundaries are updated. Suppose boundary 7 is split
            // into 7 and 12: 12 is added. If the output were only 12 and 13, 7 would be dropped
            // and both new serials added. Serials that do not resolve to an IPolyseg are skipped.
            if (trimExtendInputData.ByBoundingLine)
            {
                List<IPolyseg> boundaries = trimExtendInputData.UsedBoundaries
                    .Where(b => !deletedBoundaries.Contains(((IUnique)b).SerialNumber))
                    .ToList();
                foreach (uint addedSerial in boundarySerials)
                {
                    if (!boundaries.Any(b => ((IUnique)b).SerialNumber == addedSerial))
                    {
                        var boundary = ((IProjectInternals)project).Concordance.Lookup(addedSerial) as IPolyseg;
                        if (boundary != null)
                            boundaries.Add(boundary);
                    }
                }
                trimExtendInputData.UsedBoundaries = boundaries;
            }

            // Counts of completed trims and extends are written before the counts of skipped
            // lines.
            WriteMultiTrimResults(platform.WriteToConsole, results);
            platform.ClientSupport.CommandSettings.SetBoolean(methodKey, trimExtendInputData.ByBoundingLine);
            WriteNoTrimExtendResults(platform.WriteToConsole, trimExtendInputData.LineAddedResults);
            // The distance setting is saved only in distance mode, so a previously saved distance
            // survives bounding-line runs.
            if (!trimExtendInputData.ByBoundingLine)
                platform.ClientSupport.CommandSettings.SetDouble(distanceKey, trimExtendInputData.UsedDistance);

            platform.ClientSupport.GlobalSelection.ClearSelection();
            return changedSerials;
        }

        /// <summary>
        /// Writes one message for each skip reason that occurs at least once, in this fixed order.
        /// The results are enumerated once per reason, so the sequence must be re-enumerable. A
        /// null writer writes nothing.
        /// </summary>
        public static void WriteNoTrimExtendResults(Action<string> writeResult, IEnumerable<TrimExtendInputData.LineAddedResult> results)
        {
            int alreadyIntersects = results.Count(x => x == TrimExtendInputData.LineAddedResult.AlreadyIntersects);
            int notIntersect = results.Count(x => x == TrimExtendInputData.LineAddedResult.NotIntersect);
            int noIntersectionToExtendTo = results.Count(x => x == TrimExtendInputData.LineAddedResult.NoIntersectionToExtendTo);
            int notSupported = results.Count(x => x == TrimExtendInputData.LineAddedResult.EntityDoesNotSupportTrimExtend);
            int lineIsClosed = results.Count(x => x == TrimExtendInputData.LineAddedResult.LineIsClosed);
            int zeroLength = results.Count(x => x == TrimExtendInputData.LineAddedResult.EntityIsZeroLength);
            int shorterThanDistance = results.Count(x => x == TrimExtendInputData.LineAddedResult.ShorterThanDistance);
            int noCrossedPoint = results.Count(x => x == TrimExtendInputData.LineAddedResult.NoCrossedPoint);
            int becomeCircle = results.Count(x => x == TrimExtendInputData.LineAddedResult.BecomeCircle);

            if (alreadyIntersects > 0)
                writeResult?.Invoke(string.Format(StringTable.CommandLine_TrimExtend_Result_IgnoreAlreadyIntersectsCount, alreadyIntersects));
            if (notIntersect > 0)
                writeResult?.Invoke(string.Format(StringTable.CommandLine_TrimExtend_Result_IgnoreNotIntersectCount, notIntersect));
            if (noIntersectionToExtendTo > 0)
                writeResult?.Invoke(string.Format(StringTable.CommandLine_TrimExtend_Result_IgnoreNoIntersectionToExtendToCount, noIntersectionToExtendTo));
            if (notSupported > 0)
                writeResult?.Invoke(string.Format(StringTable.CommandLine_TrimExtend_Result_IgnoreEntityDoesNotSupportTrimExtendCount, notSupported));
            if (lineIsClosed > 0)
                writeResult?.Invoke(string.Format(StringTable.CommandLine_TrimExtend_Result_IgnoreLineIsClosedCount, lineIsClosed));
            if (zeroLength > 0)
                writeResult?.Invoke(string.Format(StringTable.CommandLine_TrimExtend_Result_IgnoreEntityIsZeroLengthCount, zeroLength));
            if (shorterThanDistance > 0)
                writeResult?.Invoke(string.Format(StringTable.CommandLine_TrimExtend_Result_IgnoreShorterThanDistance, shorterThanDistance));
            if (noCrossedPoint > 0)
                writeResult?.Invoke(string.Format(StringTable.CommandLine_TrimExtend_Result_IgnoreNoCrossedPoint, noCrossedPoint));
            if (becomeCircle > 0)
                writeResult?.Invoke(string.Format(StringTable.CommandLine_TrimExtend_Result_IgnoreBecomeCircle, becomeCircle));
        }

        /// <summary>
        /// Tallies Trimmed, Extended and UnknownIssue results and ignores any other value. Each
        /// non-zero counter produces one formatted message.
        /// </summary>
        public static void WriteMultiTrimResults(Action<string> writeResult, IEnumerable<Linestring.TrimExtendResult> results)
        {
            int trimmed = 0;
            int trimmedToProjection = 0;
            int extended = 0;
            int extendedToProjection = 0;
            int unknownIssue = 0;

            foreach (var result in results)
            {
                switch (result)
                {
                    case Linestring.TrimExtendResult.Trimmed:
                        trimmed++;
                        break;
                    case Linestring.TrimExtendResult.Extended:
                        extended++;
                        break;
                    case Linestring.TrimExtendResult.UnknownIssue:
                        unknownIssue++;
                        break;
                }
            }

            if (trimmed > 0)
                writeResult?.Invoke(string.Format(StringTable.CommandLine_TrimExtend_Result_TrimmedCount, trimmed));
            if (trimmedToProjection > 0)
                writeResult?.Invoke(string.Format(StringTable.CommandLine_TrimExtend_Result_TrimmedToProjectionCount, trimmedToProjection));
            if (extended > 0)
                writeResult?.Invoke(string.Format(StringTable.CommandLine_TrimExtend_Result_ExtendedCount, extended));
            if (extendedToProjection > 0)
                writeResult?.Invoke(string.Format(StringTable.CommandLine_TrimExtend_Result_ExtendedToProjectionCount, extendedToProjection));
            if (unknownIssue > 0)
                writeResult?.Invoke(string.Format(StringTable.CommandLine_TrimExtend_Result_IgnoreUnknownIssueCount, unknownIssue));
        }

        /// <summary>
        /// Builds the arc from its center and two radius-length axis points along X and Y, plus
        /// start and end fractions of a full turn. For a Left-side arc the range runs from the
        /// begin angle to the end angle; otherwise the two angles swap places.
        /// </summary>
        private static void AddArcHighlight(IHighlightBag bag, Point3D center, double radius, Side side, Point3D beginPoint, Point3D endPoint, int color, int width, Matrix4D ocsToWorld, bool isCircle)
        {
            Point3D xAxisPoint = center + new Point3D(radius, 0, 0);
            Point3D yAxisPoint = center + new Point3D(0, radius, 0);
            double startAngle;
            double endAngle;

            if (side == Side.Left)
            {
                startAngle = (beginPoint - center).Angle;
                endAngle = (endPoint - center).Angle;
            }
            else
            {
                endAngle = (beginPoint - center).Angle;
                startAngle = (endPoint - center).Angle;
            }

            // Angles can be negative, so each one is shifted into [0, 2π): an angle of -π/2
            // becomes 3π/2, giving a fraction of 0.75.
            while (startAngle < 0)
                startAngle += 2 * Math.PI;
            while (endAngle < 0)
                endAngle += 2 * Math.PI;

            double startFraction = startAngle / (2 * Math.PI);
            double endFraction = endAngle / (2 * Math.PI);
            // For circle boundaries the end fraction is forced to 1.0 whatever the end angle was.
            if (isCircle)
                endFraction = 1.0;

            // NaN or infinite Z values are zeroed before the OCS-to-world transform. The axis
            // points are transformed along with the center, so the arc's orientation carries into
            // world space.
            if (ocsToWorld != null)
            {
                center.Z = center.Z.IsInfinityOrNaN() ? 0 : center.Z;
                xAxisPoint.Z = xAxisPoint.Z.IsInfinityOrNaN() ? 0 : xAxisPoint.Z;
                yAxisPoint.Z = yAxisPoint.Z.IsInfinityOrNaN() ? 0 : yAxisPoint.Z;
                Matrix4D.TransformPoint(ocsToWorld, ref center);
                Matrix4D.TransformPoint(ocsToWorld, ref xAxisPoint);
                Matrix4D.TransformPoint(ocsToWorld, ref yAxisPoint);
            }

            bag.AddArc(center, xAxisPoint, yAxisPoint, startFraction, endFraction, color, width);
        }

        /// <summary>
        /// Installs a highlight action that closes over the boundary collection and recomputes each
        /// polyseg whenever the action runs. Consecutive line segments merge into one polyline, and
        /// an arc first flushes the pending points and is then drawn on its own. Other segment
        /// types are sampled into points.
        /// </summary>
        private static void ShowBoundaryHighlight(ICommandLineCommandPlatform platform, IEnumerable<IPolyseg> boundaries)
        {
            if (platform == null || boundaries == null)
                return;

            // A null OCS-to-world matrix means the points are already in world coordinates and
            // pass through unchanged.
            Func<Matrix4D, Point3D, Point3D> transformPoint = (m, p) => m != null ? m.TransformPoint(p) : p;
            Func<Matrix4D, IEnumerable<Point3D>, IEnumerable<Point3D>> transformPoints = (m, pts) =>
            {
                if (m != null)
                    return m.TransformPoints(pts);
                return pts;
            };

            IHighlightingService highlighting = platform.ClientSupport.Highlighting;
            if (highlighting == null)
                return;

            highlighting.SetHighlightAction(bag =>
            {
                // The color is read each time the action runs, not when it is installed.
                int color = platform.ClientSupport.Highlighting.HighlightColor.ToArgb();
                foreach (IPolyseg boundary in boundaries)
                {
                    var polyseg = ((IHorizontalPolyseg)boundary).ComputePolySeg();
                    var segment = polyseg != null ? polyseg.FirstSegment : null;
                    var points = new List<Point3D>();
                    // A null polyseg yields no segments, so that boundary draws nothing.
                    for (; segment != null; segment = polyseg.Next(segment))
                    {
                        if (segment.Type == SegmentType.Line)
                        {
                            points.Add(transformPoint(polyseg.OCSToWorld, segment.BeginPoint));
                            points.Add(transformPoint(polyseg.OCSToWorld, segment.EndPoint));
                        }
                        else
                        {
                            var arc = segment as Arc;
                            if (arc != null)
                            {
                                if (points.Count > 1)
                                {
                                    bag.AddPolyline(points.ToArray(), color, HighlightWidth);
                                    points.Clear();
                                }
                                // Only ForeignCad Circle boundaries are drawn with the full-circle
                                // end fraction.
                                bool isCircle = boundary is Brimeto.Vce.ForeignCad.Circle;
                                AddArcHighlight(bag, arc.RadiusPoint, arc.Radius, arc.Side, arc.BeginPoint, arc.EndPoint, color, HighlightWidth, polyseg.OCSToWorld, isCircle);
                            }
                            else
                            {
                                // A zero-length segment gives a count of 0. If sampling returns
                                // fewer than two points, the begin and end points are used
                                // instead.
                                int count = (int)Math.Ceiling(segment.Length3D / PointSpacing);
                                if (count > MaxPointsPerSegment)
                                    count = MaxPointsPerSegment;
                                Point3D[] segmentPoints;
                                segment.ComputePoints(count, out segmentPoints);
                                if (segmentPoints.Length > 1)
                                {
                                    points.AddRange(transformPoints(polyseg.OCSToWorld, segmentPoints));
                                }
                                else
                                {
                                    points.Add(transformPoint(polyseg.OCSToWorld, segment.BeginPoint));
                                    points.Add(transformPoint(polyseg.OCSToWorld, segment.EndPoint));
                                }
                            }
                        }
                    }
                    // Flushes points left after the last arc, or the whole boundary if it had no
                    // arcs.
                    if (points.Count > 1)
                        bag.AddPolyline(points.ToArray(), color, HighlightWidth);
                }
                // Draw runs once, after all boundaries have been added to the bag.
                bag.Draw();
            });
        }

        /// <summary>
        /// Replaces the boundary highlight with an action that adds nothing and only draws, which
        /// leaves an empty highlight.
        /// </summary>
        public static void HideHighLight(ICommandLineCommandPlatform platform)
        {
            if (platform == null)
                return;

            IHighlightingService highlighting = platform.ClientSupport.Highlighting;
            if (highlighting == null)
                return;

            highlighting.SetHighlightAction(bag => bag.Draw());
        }
    }
}
