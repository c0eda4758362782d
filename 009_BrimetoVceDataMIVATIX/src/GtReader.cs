/*
 * Parses a fixed-width survey text file into groups of points, then turns those groups into
 * project objects. The constructor reads the file once. It splits each accepted line into fields
 * through ReadGtLine and files the point into a container chosen by its route id. Route id "*BL"
 * or an empty one makes a point group, and any other id makes a line group. Problems with a single
 * line become warnings quoting its line number and do not stop the read. Afterwards AddPointdata
 * builds project points from the point groups, and AddBreaklines builds linestrings or breaklines
 * from the line groups, logging each created object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.MIVATIX
{
    public class GtReader
    {
        #region Fields

        /// <summary>
        /// Stays null when the file does not exist, since the constructor returns before assigning
        /// it.
        /// </summary>
        private string _fileName;
        /// <summary>
        /// 1-based number of the line just read; it is advanced right after every ReadLine, so
        /// warnings quote the line that was being processed.
        /// </summary>
        private int _currentLine;
        private List<string> _warning_msg = new List<string>();
        private List<string> _error_msg = new List<string>();
        /// <summary>
        /// Filled by the constructor in file order; a route id that comes back after a different
        /// one gets a new container rather than rejoining the earlier one.
        /// </summary>
        private List<PointContainer> _pointsGroups = new List<PointContainer>();
        private List<PointContainer> _linesGroups = new List<PointContainer>();
        /// <summary>
        /// File name without its extension, used as the first part of the layer path in
        /// AddBreaklines; for "site.gt" it becomes "site".
        /// </summary>
        private string _objectContainerName = "";

        #endregion

        #region Constructor

        public GtReader(string fileName)
        {
            // A missing file is reported as an error and leaves every group empty, so the Add
            // methods then create nothing.
            if (!File.Exists(fileName))
            {
                _error_msg.Add(StrongTypedStringTable.FileNotExists);
                return;
            }
            _fileName = fileName;

            FileInfo fi = new FileInfo(fileName);
            StreamReader sr = new StreamReader(fileName);
            string newLine = sr.ReadLine();
            _currentLine += 1;

            string pointEntityRouteId = "";

            PointContainer activePoints = null;
            PointContainer activeLines = null;
            PointContainer activeActuals = null;

            _objectContainerName = fi.Name.Replace(fi.Extension, "");
            // Reading stops at end of file or at the first empty line; lines after a blank line
            // are never parsed.
            while (newLine != null && newLine != "")
            {
                // Any exception while handling one line becomes a warning with its line number,
                // and the loop goes on with the next line.
                try
                {
                    // Only lines of exactly 25 or 26 characters are parsed; any other length is
                    // skipped without a warning but is still counted.
                    if (newLine.Length == 25 || newLine.Length == 26)
                    {
                        // Keeps the previous line's route id so that a change can be detected
                        // after ReadGtLine overwrites pointEntityRouteId.
                        string tempRouteId = pointEntityRouteId;
                        double eastingValue;
                        double northingValue;
                        double elevationValue;
                        string descriptionValue;
                        string entityValue;
                        string routeIDValue;
                        string lineDescriptionValue;
                        string lineCodeValue;
                        ReadGtLine(newLine, out entityValue, out pointEntityRouteId, out routeIDValue, out descriptionValue,
                                   out eastingValue, out northingValue, out elevationValue, out lineDescriptionValue, out lineCodeValue);
                        // A new container starts only when the route id differs from the previous
                        // line's, so consecutive lines with the same id share one group; ids L1,
                        // L1, L2 give two line groups.
                        if (pointEntityRouteId != tempRouteId)
                        {
                            if (pointEntityRouteId == "*BL" || pointEntityRouteId == "")
                            {
                                activePoints = new PointContainer();
                                _pointsGroups.Add(activePoints);
                                activePoints.LayerName = entityValue;
                                // activeActuals always refers to the most recently started
                                // container, whichever list holds it, and receives the points that
                                // follow.
                                activeActuals = activePoints;
                            }
                            else
                            {
                                activeLines = new PointContainer();
                                _linesGroups.Add(activeLines);
                                // A line group is named after its route id.
                                activeLines.Name = pointEntityRouteId;
                                activeLines.LayerName = entityValue;
                                activeActuals = activeLines;
                            }
                        }
                        // Northing goes into the first coordinate and easting into the second.
                        Point3D p = new Point3D(northingValue, eastingValue, elevationValue);
                        double radius = 0.0;
                        if (radius == 0.0)
                        {
                            KofPoint kofPoint = new KofPoint(p, descriptionValue, routeIDValue);
                            activeActuals.Add(kofPoint);
                        }
                        else
                        {
                            KofArc arc = new KofArc(p, descriptionValue, routeIDValue, radius);
                            activeActuals.Add(arc);
                            radius = 0.0;
                        }
                    }
                }
                catch(FormatException)
                {
                    AddWarningMsg(string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, _currentLine));
                }
                catch (Exception)
                {
                    AddWarningMsg(string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, _currentLine));
                }
                finally
                {
                    // Reading the next line in finally guarantees progress even when handling the
                    // current line throws.
                    newLine = sr.ReadLine();
                    _currentLine += 1;
                }
            }
        }

        #endregion

        #region Getters

        internal string Filename
        {
            get { return _fileName; }
        }

        internal int CurrentLine
        {
            get { return _currentLine; }
        }

        /// <summary>
        /// The getters return array copies, so callers cannot change the reader's lists through
        /// them.
        /// </summary>
        internal string[] WarningMessages
        {
            get { return _warning_msg.ToArray(); }
        }

        internal string[] ErrorMessages
        {
            get { return _error_msg.ToArray(); }
        }

        internal PointContainer[] PointGroups
        {
            get { return _pointsGroups.ToArray(); }
        }

        internal PointContainer[] LineGroups
        {
            get { return _linesGroups.ToArray(); }
        }

        #endregion

        #region Public Methodes

        /// <summary>
        /// Creates a project point for each selected entry of every point group, named after that
        /// entry. It registers the point's serial number with the result block and logs it as a
        /// success.
        /// </summary>
        internal void AddPointdata(IProject project, RawDataBlock result, IImportInformation importInformation)
        {
            Brimeto.Vce.Coordinates.Point currentPoint;
            int counter = 0;
            foreach (PointContainer cont in _pointsGroups)
            {
                KofPoint[] points = cont.GetArray();
                for (int i = 0; i < points.Length; i += 3)
                {
                    KofPoint p = points[i];
                    currentPoint = Brimeto.Vce.Coordinates.Point.CreatePoint(project as Project, p.Name);
                    result.RelatedObjects.Add(currentPoint.SerialNumber);
                    currentPoint.AddPosition(p.Point3D);
                    importInformation.AddMessage(LogReportMessageType.Success, StrongTypedStringTable.GtImporterMsg3 + currentPoint.Name, currentPoint.SerialNumber);
                    counter += 3;
                }
            }
        }

        /// <summary>
        /// Converts each line group according to its content. Groups with spiral information create
        /// nothing, groups with arc information become a Linestring of arc and straight segments,
        /// and all other groups become a Breakline.
        /// </summary>
        internal void AddBreaklines(IProject project, RawDataBlock result, IImportInformation importInformation)
        {
            foreach (PointContainer cont in _linesGroups)
            {
                IElement newItem;
                if (cont.HasSpiralInformation)
                {
                }
                else if (cont.HasArcInformation)
                {
                    Linestring alignment = (Linestring) project.GetMemberContainer(MandatoryContainers.Alignment).Add(typeof(Linestring).GUID);
                    // The layer path joins the file name without extension and the group's layer
                    // name with a backslash, for example site\ROAD.
                    alignment.Layer = MIVATIXUtilities.DetermineLayer("DTM", _objectContainerName + "\\" + cont.LayerName, (Project)project);
                    importInformation.AddMessage(LogReportMessageType.Success, StrongTypedStringTable.GtImporterMsg1 + cont.Name, alignment.SerialNumber);
                    alignment.Color = System.Drawing.Color.Yellow;
                    result.RelatedObjects.Add(alignment.SerialNumber);
                    alignment.Sharpness = DTMSharpness.DTM_SHARPNESS_SHARP;
                    int i = 0;
                    KofPoint[] points = cont.GetArray();
                    for (; i < points.Length; i += 3)
                    {
                        KofPoint p = points[i];
                        if (p is KofArc)
                        {
                            double radius = ((KofArc) p).R;
                            newItem = ElementFactory.Create(typeof (IArcSegment), typeof (IXYZLocation));
                            // The sign of the radius gives the turn direction: -50 yields a left
                            // arc of radius 50, while 50 (or 0) yields a right arc with that
                            // radius.
                            if (radius < 0)
                            {
                                ((IArcSegment) newItem).LeftRight = Direction.LEFT;
                                ((IArcSegment) newItem).Radius = Math.Abs(radius);
                            }
                            else
                            {
                                ((IArcSegment) newItem).LeftRight = Direction.RIGHT;
                                ((IArcSegment) newItem).Radius = radius;
                            }
                            ((IArcSegment) newItem).LargeSmall = ArcLargeSmall.SMALL;
                            ((IXYZLocation) newItem).Position = new Point3D(p.Point3D.X, p.Point3D.Y, p.Point3D.Z);
                        }
                        else
                        {
                            newItem = ElementFactory.Create(typeof (IStraightSegment), typeof (IXYZLocation));
                            ((IXYZLocation) newItem).Position = new Point3D(p.Point3D.X, p.Point3D.Y, p.Point3D.Z);
                        }
                        // Elements are appended in container order, so the order of the points in
                        // the file defines the order along the linestring.
                        alignment.AppendElement(newItem);
                    }
                }
                else //Breakline
                {
                    Breakline breakline = (Breakline) project.GetMemberContainer(MandatoryContainers.Alignment).Add(typeof(Breakline).GUID);
                    // The breakline name joins the container prefix and its route id with a
                    // backslash.
                    breakline.Name = cont.Prefix + "\\" + cont.Name;
                    breakline.Layer = MIVATIXUtilities.DetermineLayer("DTM", _objectContainerName + "\\" + cont.LayerName, (Project)project);
                    breakline.Sharpness = DTMSharpness.DTM_SHARPNESS_SHARP;
                    breakline.Color = System.Drawing.Color.Blue;
                    result.RelatedObjects.Add(breakline.SerialNumber);
                    KofPoint[] points = cont.GetArray();
                    for (int i = 0; i < points.Length; i += 3)
                    {
                        KofPoint p = points[i];
                        breakline.Append(p.Point3D);
                    }
                    importInformation.AddMessage(LogReportMessageType.Success, StrongTypedStringTable.GtImporterMsg2 + cont.Name, breakline.SerialNumber);
                }
            }
        }

        #endregion

        #region Private Methodes

        /// <summary>
        /// Splits one fixed-width line into its fields. Every output is first set to an empty
        /// string or zero, so any field that is not read keeps that default.
        /// </summary>
        internal static void ReadGtLine(string sLine, out string entity, out string routeId, out string routeCode, out string description, out double easting, out double northing, out double elevation, out string lineDescription, out string strLineCode)
        {
            entity = "";
            routeId = "";
            routeCode = "";
            description = "";
            easting = 0.0;
            northing = 0.0;
            elevation = 0.0;
            lineDescription = "";
            strLineCode = "";
            if (sLine.Length == 25)
            {
                entity = sLine.Substring(0, 11).Trim();
                // TryParse with the shared nfi accepts only an optional sign, digits and a "."
                // decimal point. Other input, such as thousands separators or exponents, leaves
                // the value at 0 without throwing.
                double.TryParse(sLine.Substring(18, 12), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, nfi, out easting);
                double.TryParse(sLine.Substring(29, 12), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, nfi, out northing);
                double.TryParse(sLine.Substring(30, 12), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, nfi, out elevation);
                routeId = sLine.Substring(11, 11).Trim();
                routeCode = sLine.Substring(27, 11).Trim();
                description = sLine.Substring(28, 11).Trim();
            }
            else if (sLine.Length == 26)
            {
                // Only the 26-character layout also fills the line description and the line code.
                entity = sLine.Substring(0, 11).Trim();
                double.TryParse(sLine.Substring(23, 12), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, nfi, out easting);
                double.TryParse(sLine.Substring(32, 12), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, nfi, out northing);
                double.TryParse(sLine.Substring(33, 12), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, nfi, out elevation);
                routeId = sLine.Substring(11, 11).Trim();
                routeCode = sLine.Substring(27, 11).Trim();
                description = sLine.Substring(28, 11).Trim();
                lineDescription = sLine.Substring(18, 15).Trim();
                strLineCode = sLine.Substring(31, 15).Trim();
            }
        }

        private void AddWarningMsg(string message)
        {
            _warning_msg.Add(message);
        }

        #endregion



        /// <summary>
        /// Uses a fixed "." decimal separator so that numbers parse the same way whatever the
        /// current culture is.
        /// </summary>
        private static System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo() { NumberDecimalSeparator = "." };
    }
}
