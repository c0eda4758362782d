using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Construction.Core;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.LanguageData;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Provides static methods associated with Trim/Extend calculations.
    /// </summary>
    public static class TrimExtendCalculator
    {
        #region Public Methods
        /// <summary>
        /// Trims/Extends cogo line based on the data.
        /// </summary>
        /// <param name="data">Trim and/or extend data.</param>
        /// <param name="project">Current project.</param>
        /// <param name="result">The result of the operation.</param>
        /// <returns>Serial numbers of the resultant entities.</returns>
        public static uint[] TrimExtendLine(TrimExtendInputData.TrimExtendData data, IProject project, out Linestring.TrimExtendResult result)
        {
            bool isCircle = false;
            Linestring updated = null;
            List<uint> resultLines = new List<uint>();
            List<LineLabelEntity> labelEntities = null;
            result = Linestring.TrimExtendResult.Unchanged;

            ISnapInHelpers.GetMemberManagement(data.TargetLine, out IMemberManagement manager);
            if (manager == null)
            {
                return resultLines.ToArray();
            }

            bool isClosed = ((IHorizontalPolyseg)data.TargetLine).ComputePolySeg().IsClosed;

            isCircle = data.TargetLine is Brimeto.Vce.ForeignCad.Circle;
            updated = GetCogoLine(project, manager, data.TargetLine);

            if (data.TrimRanges != null)
            {
                int numberOfElementsExceptClose = updated.ElementCount;
                if (isCircle)
                {
                    numberOfElementsExceptClose -= 1;
                }

                // Set initial stationOffset
                double stationOffset = 0.0;

                foreach (TrimExtendInputData.TrimExtendData.TrimRange range in data.TrimRanges)
                {
                    labelEntities = GetLineLabels(project, updated.SerialNumber);

                    /* The starting station is before the beginning of the line. */
                    if (range.StartStation - stationOffset < 1.0E-06)
                    {
                        /* The line would be shorter than the distance between startAt and endAt. */
                        if (updated.ComputePolySeg().Length() - (range.EndStation - range.StartStation) < 1.0E-06)
                        {
                            manager.Remove(updated.SerialNumber);
                            break;
                        }

                        result = updated.Trim(range.EndStation - range.StartStation, Linestring.TrimExtendSide.Start);
                        HandleExtraCogoLines(updated, labelEntities, ref numberOfElementsExceptClose);

                        // If we are trimming a circle, trim off the remainder of the line.
                        if (isCircle)
                        {
                            if (updated.ElementCount > 3)
                            {
                                // Trim cogo line to 3 nodes.
                                double trimmedLength = 0.0;
                                for (int m = 3; m < updated.ElementCount; m += 1)
                                {
                                    trimmedLength += updated.GetElementLength(m);
                                }

                                for (int m = updated.ElementCount - 1; m >= 3; m -= 1)
                                {
                                    updated.RemoveElementAt(m);
                                }

                                updated.Extend(trimmedLength, Linestring.TrimExtendSide.End, Linestring.ExtendType.Tangent);
                            }
                        }

                        stationOffset = range.EndStation;
                        numberOfElementsExceptClose = updated.ElementCount;
                        isClosed = false;
                        isCircle = false;
                        continue;
                    }

                    // This is the cogo line to be trimmed.
                    Linestring breaklin = updated.BreakAtStation(range.StartStation - stationOffset);

                    /* The line would be shorter than the distance between startAt and endAt. */
                    if (breaklin.ComputePolySeg().Length() - (range.EndStation - range.StartStation) < 1.0E-06)
                    {
                        result = Linestring.TrimExtendResult.Failed;
                        manager.Remove(breaklin.SerialNumber);
                        break;
                    }

                    result = breaklin.Trim(range.EndStation - range.StartStation, Linestring.TrimExtendSide.Start);

                    if (isClosed)
                    {
                        ReplaceCogoLines(project, updated, breaklin, labelEntities, numberOfElementsExceptClose, isCircle);
                    }
                    else
                    {
                        HandleExtraCogoLines(updated, breaklin, labelEntities, numberOfElementsExceptClose);
                        resultLines.Add(updated.SerialNumber);
                    }

                    updated = breaklin;
                    stationOffset = range.EndStation;
                    numberOfElementsExceptClose = updated.ElementCount;
                    isClosed = false;
                    isCircle = false;
                }
            }
            else
            {
                /* We are extending the cogo line. */
                if (!double.IsNaN(data.ExtendData.StartExtend))
                {
                    /* The station is at the start of the line. */
                    result = updated.Extend(data.ExtendData.StartExtend, Linestring.TrimExtendSide.Start, Linestring.ExtendType.Tangent);
                }

                if (!double.IsNaN(data.ExtendData.EndExtend))
                {
                    /* The station is at the end of the line. */
                    result = updated.Extend(data.ExtendData.EndExtend, Linestring.TrimExtendSide.End, Linestring.ExtendType.Tangent);
                }
            }

            if (updated != null && (result == Linestring.TrimExtendResult.Changed || result == Linestring.TrimExtendResult.Unchanged))
            {
                resultLines.Add(updated.SerialNumber);
            }

            return resultLines.ToArray();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Gets a list of labels that point at the given cogo line.
        /// </summary>
        /// <param name="project">The project containing the cogo line.</param>
        /// <param name="serialNumber">The serial number of the cogo line.</param>
        /// <returns>A list of labels attached to the cogo line.</returns>
        private static List<LineLabelEntity> GetLineLabels(IProject project, uint serialNumber)
        {
            // Find observers of the cogo line
            var labelEntities = new List<LineLabelEntity>();
            var observers = ((IProjectInternals)project).Concordance.GetObserversOf(serialNumber);
            foreach (var observer in observers)
            {
                if (!(observer is LineLabelEntity entity))
                {
                    continue;
                }

                labelEntities.Add(entity);
            }

            return labelEntities;
        }
        /// <summary>
        /// Gets the <see cref="Linestring"/> for the manipulation of cogo lines.
        /// </summary>
        /// <param name="project">The project containing the cogo line.</param>
        /// <param name="manager">The <see cref="IMemberManagement"/> responsible for storing this cogo line.</param>
        /// <param name="cogoLine">The cogo line that is being trimmed.</param>
        /// <returns>The <see cref="Linestring"/> for the manipulation of cogo lines.</returns>
        private static Linestring GetCogoLine(IProject project, IMemberManagement manager, ISnapIn cogoLine)
        {
            List<LineLabelEntity> labelEntities = GetLineLabels(project, cogoLine.SerialNumber);

            if (!(cogoLine is IPolyseg))
            {
                throw new Exception(Strings.GetString("CannotTrimExtendNonPolysegVector"));
            }

            bool isClosed = ((IHorizontalPolyseg)cogoLine).ComputePolySeg().IsClosed;

            // Check to see if the ISnapIn is already a Linestring.
            if (!(cogoLine is Linestring linestring))
            {
                // Get the terrain-free version of the cogo line.
                var pline3dInstanceSerial = ComputationHelper.ConvertEntityToLinestring(project, manager, cogoLine.SerialNumber, true);
                var gobject = ((IProjectInternals)project).Concordance.Lookup(pline3dInstanceSerial);
                linestring = gobject as Linestring;
                if (linestring == null)
                {
                    throw new Exception(Strings.GetString("CannotTrimExtendNonTerrainFreeLine"));
                }
            }

            // Polygons and circles are closed, so we need to break the lines at the closure points.
            if (isClosed)
            {
                linestring = GetCogoLine(project, manager, linestring, labelEntities);
            }

            return linestring;
        }
        /// <summary>
        /// Converts a polygon or circle into a line suitable for editing. Will return the input line if it is already non-closed.
        /// The input line will be removed if it is always closed.
        /// </summary>
        /// <param name="project">The project containing the line to trim.</param>
        /// <param name="manager">The <see cref="IMemberManagement"/> responsible for storing this cogo line.</param>
        /// <param name="line">The line to trim or extend.</param>
        /// <param name="labels">A list of labels attached to the given line.</param>
        private static Linestring GetCogoLine(IProject project, IMemberManagement manager, Linestring line, List<LineLabelEntity> labels)
        {
            // If the input line isn't closed, just return it.
            if (!line.Closed)
            {
                return line;
            }

            // This line cannot be opened, so copy it to a new line.
            if (line.IsAlwaysClosed)
            {
                Linestring newLine = (Linestring)manager.Add(typeof(Linestring));
                for (int i = 0; i < line.ElementCount; ++i)
                {
                    newLine.AppendElement(line.ElementAt(i, true));
                }

                newLine.Layer = line.Layer;

                // Copy the attributes from the old line to the new line.
                newLine.ExtendVertical = line.ExtendVertical;
                newLine.Weight = line.Weight;
                newLine.LineStyle = line.LineStyle;
                newLine.LineTypeScale = line.LineTypeScale;
                newLine.Color = line.Color;
                newLine.Name = line.Name;
                newLine.Closed = true;

                foreach (LineLabelEntity l in labels)
                {
                    l.LineSerial = newLine.SerialNumber;
                }

                (line.GetSite() as IMemberManagement).Remove(line.SerialNumber);
                line = newLine;
            }

            line.Closed = false;

            var polyseg = line.ComputePolySeg();
            var firstPt = polyseg.FirstNode.Point;
            var lastPt = polyseg.LastNode.EndPoint;

            // Close the opened line with a straight segment back to its start point.
            if (!Point3D.IsDuplicate(ref firstPt, ref lastPt) && polyseg.NumberOfNodes != 0)
            {
                var segment = ElementFactory.Create(typeof(IStraightSegment), typeof(IXYZLocation)) as IXYZLocation;
                segment.Position = firstPt;
                line.AppendElement(segment as IElement);
            }

            return line;
        }
        /// <summary>
        /// Trim/Extend cogo lines.
        /// </summary>
        /// <param name="line">The line to trim/extend.</param>
        /// <param name="labels">List of labels attached to the line to trim.</param>
        /// <param name="numberOfElementsExceptClose">Number of elements except the closure element.</param>
        private static void HandleExtraCogoLines(Linestring line, List<LineLabelEntity> labels, ref int numberOfElementsExceptClose)
        {
            if (line.ElementCount >= numberOfElementsExceptClose || !labels.Any())
            {
                return;
            }

            int difference = numberOfElementsExceptClose - line.ElementCount;
            foreach (LineLabelEntity l in labels)
            {
                if (l.LineSegmentIndex < difference)
                {
                    var labelEntities = l.GetSite() as IMemberManagement;
                    if (labelEntities == null)
                    {
                        continue;
                    }

                    labelEntities.Remove(l.SerialNumber);
                }
                else
                {
                    l.LineSegmentIndex -= difference;
                }
            }

            numberOfElementsExceptClose = line.ElementCount;
        }
        /// <summary>
        /// Trim/Extend cogo lines.
        /// </summary>
        /// <param name="updated">The resultant data from trimmed/extended operation.</param>
        /// <param name="breaklin">The trimmed cogo lines.</param>
        /// <param name="labels">List of labels attached to the line to trim.</param>
        /// <param name="numberOfElementsExceptClose">Number of elements except the closure distance.</param>
        private static void HandleExtraCogoLines(Linestring updated, Linestring breaklin, List<LineLabelEntity> labels, int numberOfElementsExceptClose)
        {
            if (updated.ElementCount >= numberOfElementsExceptClose || !labels.Any())
            {
                return;
            }

            var updateNumberOfElementsExceptClose = numberOfElementsExceptClose - breaklin.ElementCount;
            foreach (LineLabelEntity l in labels)
            {
                if (l.LineSegmentIndex < updateNumberOfElementsExceptClose)
                {
                    if (l.LineSegmentIndex >= updated.ElementCount - 1)
                    {
                        var labelEntities = l.GetSite() as IMemberManagement;
                        labelEntities.Remove(l.SerialNumber);
                    }

                    continue;
                }

                l.LineSerial = breaklin.SerialNumber;
                l.LineSegmentIndex -= updateNumberOfElementsExceptClose;
            }
        }
        /// <summary>
        /// Joins the trimmed cogo line back into one line and replaces the original with it.
        /// </summary>
        /// <param name="project">The project containing the cogo line.</param>
        /// <param name="updated">The part of the cogo line before the trimmed range.</param>
        /// <param name="breaklin">The part of the cogo line after the trimmed range.</param>
        /// <param name="labels">The label entities attached to the original cogo line.</param>
        /// <param name="numberOfElementsExceptClose">The number of elements calculated prior to trimming the line.</param>
        /// <param name="isCircle">Whether the original line is a circle.</param>
        private static void ReplaceCogoLines(IProject project, Linestring updated, Linestring breaklin, List<LineLabelEntity> labels, int numberOfElementsExceptClose, bool isCircle)
        {
            var beforeStartLength = updated.ElementCount;
            var endTrimLength = breaklin.ElementCount;

            // Update the cogo line geometry.
            if (!isCircle)
            {
                breaklin.Append(updated, true);
            }
            else
            {
                var addedStationValue = 0.0;
                // This has to come off.
                for (int i = 3; i < breaklin.ElementCount; i += 1)
                {
                    addedStationValue += breaklin.GetElementLength(i);
                }

                for (int i = breaklin.ElementCount - 1; i >= 3; i -= 1)
                {
                    breaklin.RemoveElementAt(i);
                }

                // This gets added here.
                breaklin.Extend(updated.ComputePolySeg().Length() + addedStationValue, Linestring.TrimExtendSide.End, Linestring.ExtendType.Tangent);
            }

            project.ReplaceEntity(updated.SerialNumber, new uint[] { breaklin.SerialNumber });
            if (isCircle)
            {
                return;
            }

            // Update the labels associated with the cogo line.
            foreach (LineLabelEntity l in labels)
            {
                if (l.LineSegmentIndex < beforeStartLength - 1)
                {
                    l.LineSegmentIndex += endTrimLength;
                    continue;
                }

                if (l.LineSegmentIndex >= numberOfElementsExceptClose - endTrimLength)
                {
                    l.LineSegmentIndex -= numberOfElementsExceptClose - endTrimLength;
                }
                else
                {
                    var parent = l.GetSite() as IMemberManagement;
                    parent.Remove(l.SerialNumber);
                }
            }
        }
        #endregion
    }
}
