/*
 * Reads an ISO-8859-1 text survey file line by line inside the constructor and sorts its records
 * into point groups and line groups of KofPoint objects; the two import methods then copy those
 * groups into a project as points, breaklines or linestrings. Parsing is a small state machine.
 * Single-dot VER01, VER02 and VER03 records open a new container and set flags that decide how
 * later coordinate rows are numbered, while double-dot records attach names, layer text and road
 * attributes to the open container. A VER04 record sets a scale for later coordinates, and a
 * failing line becomes a warning without stopping the read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Apps;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;


namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    /// Parses the whole file when constructed and keeps the results in memory, so the import
    /// methods only work on what the constructor collected.
    /// </summary>
    public class SosReader
    {
        #region ==========   Variables   ==========
        /// <summary>
        /// Shared by all instances and forced to a '.' decimal separator, so coordinates parse the
        /// same way whatever the machine's culture is.
        /// </summary>
        private static NumberFormatInfo numberFormatInfo = new NumberFormatInfo() { NumberDecimalSeparator = "." };

        private string _fileName;

        private List<string> _warningMessages;

        private List<string> _errorMessages;

        /// <summary>
        /// Containers opened by VER03 records; AddPointdata turns their points into project points.
        /// </summary>
        private List<PointContainer> _pointGroups;

        /// <summary>
        /// Containers opened by VER01 or VER02 records; AddBreaklines turns them into breaklines or
        /// linestrings.
        /// </summary>
        private List<PointContainer> _lineGroups;

        /// <summary>
        /// Incremented right after each read, so during processing it holds the 1-based number of
        /// the current line, which is what the warning texts report.
        /// </summary>
        private int _currentLineInFile;

        /// <summary>
        /// File name without extension, used as the prefix of every layer name that AddBreaklines
        /// creates.
        /// </summary>
        private string _srfBaseName;
        #endregion

        #region ==========   Constructor and public methods   ==========
        /// <summary>
        /// Does all the parsing. A missing file adds one error and returns with empty lists and a
        /// null file name; otherwise each problem line adds a warning and reading goes on.
        /// </summary>
        public SosReader(string fileName)
        {
            _warningMessages = new List<string>();
            _errorMessages = new List<string>();
            _pointGroups = new List<PointContainer>();
            _lineGroups = new List<PointContainer>();

            _srfBaseName = "";
            numberFormatInfo.NumberDecimalSeparator = ".";

            if (File.Exists(fileName) == false)
            {
                _errorMessages.Add(StrongTypedStringTable.FileDoesNotExist);
                return;
            }

            _fileName = fileName;
            FileInfo fileInfo = new FileInfo(fileName);
            _srfBaseName = Path.GetFileNameWithoutExtension(fileInfo.Name);

            // Registers the code-page encodings with the runtime before the ISO-8859-1 encoding is
            // requested.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            Encoding encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
            StreamReader sr = new StreamReader(fileName, encoding);
            string layerName = "";
            string kofCodeLine = "";
            string kofCode = "";
            string pntNo = "";
            double multiplier = 0;
            double height = 0;
            double xheight = 0;
            string recordType = "";
            string fileType = "";
            string versionR = "";
            bool checkedFileType = false;
            // Scale from a VER04 record; 1 until one is read, and it applies only to coordinate
            // rows read after it.
            double distanceMultiplier = 1;
            string roadName = "";
            bool hasChainage = false;
            bool hasMultipointPosition = false;
            bool hasX2Y2 = false;
            bool hasFromMeter = false;
            // Counts VER03 groups; the count becomes the number given to the first point of each
            // new point group.
            int prevFromMetre = 0;
            int prevToMetre = 0;
            // Running number for points in a VER01 or VER02 group; it is reset to 0 by each
            // VER01–VER03 record, so every line group numbers its points from 1.
            int multipointToMetre = 0;
            string not;
            PointContainer currentContainer = null;

            string line = sr.ReadLine(); _currentLineInFile += 1;
            // Reading stops at end of file or at the first empty line, so nothing after a blank
            // line is parsed.
            while (line != null && line != "")
            {
                // Any exception thrown while handling a line, including a record that arrives
                // while no container is open, is caught below and turned into a warning for that
                // line.
                try
                {
                    if (line.Substring(0, 1).Trim() != "MAK" && line.Substring(0, 1).Trim() != "REL" && line.Substring(0, 1).Trim() != "VER")
                    {
                        string[] values = line.Split(' ');
                        if (values != null)
                        {
                            if (line != "")
                            {
                                if (values.Length > 0)
                                {
                                    // The first token decides the record: recordType is the token
                                    // with its leading dots removed, and its first and second
                                    // characters tell apart single-dot records (".VER01"),
                                    // double-dot records ("..407") and undotted coordinate rows.
                                    recordType = values[0].Trim().TrimStart('.');
                                    fileType = values[0].Trim().Substring(0, 1).Trim();
                                    versionR = values[0].Trim().Substring(1, 1).Trim();
                                    // Any VER01–VER03 record, with or without dots, switches
                                    // parsing on and clears the code, layer name and point counter
                                    // carried over from the previous group.
                                    if (recordType == "VER01" || recordType == "VER02" || recordType == "VER03")
                                    {
                                        checkedFileType = true;
                                        kofCode = "";
                                        multipointToMetre = 0;
                                        layerName = "";
                                    }
                                    else if (recordType == "VER04" && values.Length > 1)
                                    {
                                        // A scale that does not parse leaves the previous
                                        // multiplier in place.
                                        if (double.TryParse(values[1].Trim(), NumberStyles.Float, numberFormatInfo, out double unit))
                                        {
                                            distanceMultiplier = unit;
                                        }
                                    }
                                }
                            }
                        }

                        // Until the first VER01–VER03 record is seen, every line except VER04 is
                        // ignored.
                        if (checkedFileType)
                        {
                            if (fileType == "." && versionR != ".")
                            {
                                // A point group: the flags make later coordinate rows store X, Y
                                // and Z, and only the first point gets the group number as its
                                // name, because pntNo is cleared after each stored point.
                                if (recordType == "VER03")
                                {
                                    PointContainer newContainer = new PointContainer();
                                    prevFromMetre += 1;
                                    pntNo = prevFromMetre.ToString();
                                    _pointGroups.Add(newContainer);
                                    currentContainer = newContainer;
                                    hasX2Y2 = true;
                                    hasChainage = false;
                                    hasMultipointPosition = false;
                                }
                                else if (recordType == "VER01")
                                {
                                    // VER01 and VER02 both open a line group and differ only in
                                    // which flag they set; both give each point a running number.
                                    PointContainer newContainer2 = new PointContainer();
                                    prevToMetre += 1;
                                    _lineGroups.Add(newContainer2);
                                    currentContainer = newContainer2;
                                    hasChainage = true;
                                    hasX2Y2 = false;
                                    hasMultipointPosition = false;
                                }
                                else if (recordType == "VER02")
                                {
                                    PointContainer newContainer3 = new PointContainer();
                                    prevToMetre += 1;
                                    _lineGroups.Add(newContainer3);
                                    currentContainer = newContainer3;
                                    hasMultipointPosition = true;
                                    hasX2Y2 = false;
                                    hasChainage = false;
                                }
                                else
                                {
                                    // Any other single-dot record ends the current group, so
                                    // coordinate rows are ignored until the next VER01–VER03, and
                                    // it also drops a height fixed by a 403 record.
                                    hasX2Y2 = false;
                                    hasChainage = false;
                                    hasMultipointPosition = false;
                                    hasFromMeter = false;
                                }
                            }
                            else if (fileType != ".")
                            {
                                // An undotted line is a coordinate row; in a line group it first
                                // gets the next running number as its name.
                                if (hasChainage || hasMultipointPosition)
                                {
                                    multipointToMetre += 1;
                                    pntNo = multipointToMetre.ToString();
                                }

                                if (hasChainage || hasMultipointPosition || hasX2Y2)
                                {
                                    if (values.Length > 1)
                                    {
                                        // A value that does not parse leaves 0 because TryParse
                                        // writes 0 on failure. With a VER04 scale of 0.001, the
                                        // row "6500000 300000 12" gives multiplier 6500, height
                                        // 300 and xheight 0.012.
                                        if (double.TryParse(values[0], NumberStyles.Float, numberFormatInfo, out multiplier))
                                        {
                                            if (double.TryParse(values[1], NumberStyles.Float, numberFormatInfo, out height))
                                            {
                                                multiplier = distanceMultiplier * multiplier;
                                                height = distanceMultiplier * height;
                                            }
                                        }
                                    }

                                    // After a 403 record the third column is ignored and the
                                    // height from that record is used unscaled; when the row has
                                    // no third column, xheight keeps whatever it last held.
                                    if (hasFromMeter == false && values.Length > 2)
                                    {
                                        if (double.TryParse(values[2], NumberStyles.Float, numberFormatInfo, out xheight))
                                        {
                                            xheight = distanceMultiplier * xheight;
                                        }
                                    }

                                    // The first column goes to Y and the second to X, so the row
                                    // "6500000 300000 12" becomes the point (300000, 6500000, 12)
                                    // when no scale is set.
                                    Point3D pnt = new Point3D(height, multiplier, xheight);
                                    currentContainer.Add(new KofPoint(pnt, pntNo, kofCode));
                                    // Set on every point, so the container keeps the layer name in
                                    // force when its last point was read.
                                    currentContainer.LayerName = layerName;
                                    pntNo = "";
                                }
                            }
                            else if (recordType == "407")
                            {
                                // A 407 record names the open container, replaces the layer name
                                // and gives the next stored point this value as its name.
                                if (values.Length > 1)
                                {
                                    kofCodeLine = values[1];
                                    pntNo = values[1];
                                    currentContainer.Name = kofCodeLine;
                                    kofCodeLine = "";
                                    layerName = values[1];
                                }
                            }
                            else if (recordType == "406" || recordType == "Grunnriss")
                            {
                                // A 406 record sets the code stored with each later point and
                                // fills the layer name only when none is set yet.
                                if (values.Length > 1)
                                {
                                    kofCode = values[1];
                                    if (layerName == "")
                                    {
                                        layerName = values[1];
                                    }
                                }
                            }
                            else if (recordType == "403")
                            {
                                if (values.Length > 1)
                                {
                                    // Only a parseable value is kept; from then on it is the
                                    // height of every coordinate row until another single-dot
                                    // record clears the flag.
                                    if (double.TryParse(values[1], NumberStyles.Float, numberFormatInfo, out xheight))
                                    {
                                        hasFromMeter = true;
                                    }
                                }
                            }
                            else if (recordType == "152")
                            {
                                if (values.Length > 1)
                                {
                                    // Appends the value to the current layer name and also stores
                                    // it on the container.
                                    layerName = layerName + values[1] + roadName;
                                    currentContainer.RoadCountyMunic = values[1];
                                }
                            }
                            else if (recordType == "419")
                            {
                                if (values.Length > 3)
                                {
                                    // Stores the category, status and number and keeps their
                                    // joined text, which a following 000 record extends into the
                                    // container name. The layer name becomes that same joined
                                    // text.
                                    kofCodeLine = values[1] + values[2] + values[3] + roadName;
                                    currentContainer.RoadCategory = values[1];
                                    currentContainer.RoadStatus = values[2];
                                    currentContainer.RoadNumber = values[3];
                                    layerName = values[1] + values[2] + values[3];
                                }
                            }
                            else if (recordType == "000")
                            {
                                if (values.Length > 3)
                                {
                                    // For 419 "K V 123" followed by 000 "1 0 500", the container
                                    // is named "KV12310500".
                                    kofCodeLine = kofCodeLine + values[1] + roadName + values[2] + roadName + values[3];
                                    currentContainer.RoadParsel = values[1];
                                    currentContainer.RoadFromMeter = values[2];
                                    currentContainer.Name = kofCodeLine;
                                    currentContainer.RoadToMeter = values[3];
                                }
                                // Cleared even when the record is too short, so a name built by
                                // one 419 record is used by at most one 000 record.
                                kofCodeLine = "";
                            }
                        }
                    }
                }
                catch (FormatException)
                {
                    // Only parse errors that throw land here; the TryParse calls above never
                    // throw.
                    not = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, _currentLineInFile);
                    AddWarningMessage(StrongTypedStringTable.FileErrorFound + fileInfo.Name.ToLower() + StrongTypedStringTable.AtLine + not);
                }
                catch (Exception)
                {
                    not = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, _currentLineInFile);
                    AddWarningMessage(StrongTypedStringTable.FileErrorFound + fileInfo.Name.ToLower() + StrongTypedStringTable.AtLine + not);
                }
                // The counter moves together with each read so that warnings refer to the right
                // line.
                line = sr.ReadLine(); _currentLineInFile += 1;
            }
        }

        private void AddWarningMessage(string message)
        {
            _warningMessages.Add(message);
        }

        /// <summary>
        /// Null when the file did not exist.
        /// </summary>
        internal string Filename
        {
            get
            {
                return _fileName;
            }
        }

        /// <summary>
        /// After the constructor finishes this is one more than the number of lines read.
        /// </summary>
        internal int CurrentLine
        {
            get
            {
                return _currentLineInFile;
            }
        }
        #endregion

        #region ==========   Public Properties   ==========
        /// <summary>
        /// Warning messages, the file may be imported, but with warnings
        /// </summary>
        internal string[] WarningMessages
        {
            // Returns a new array each time, so callers cannot add to the internal list.
            get
            {
                return _warningMessages.ToArray();
            }
        }

        /// <summary>
        /// Error messages, something was discovered in the reading of the file
        /// </summary>
        internal string[] ErrorMessages
        {
            get
            {
                return _errorMessages.ToArray();
            }
        }

        /// <summary>
        /// Point observations loaded from the SOS file
        /// </summary>
        internal PointContainer[] PointGroups
        {
            get
            {
                return _pointGroups.ToArray();
            }
        }

        /// <summary>
        /// 3D breaklines loaded from the SOS file
        /// </summary>
        internal PointContainer[] LineGroups
        {
            get
            {
                return _lineGroups.ToArray();
            }
        }

        #endregion

        #region ==========   Public import functions   ==========
        /// <summary>
        /// Turns every point of every point group into a project point named after the KofPoint,
        /// logs a success message for each and records its serial number in the raw data block;
        /// line groups are not touched.
        /// </summary>
        internal void AddPointdata(IProject newProject, RawDataBlock rawDataBlock, IImportInformation importInformation)
        {

            Brimeto.Vce.Coordinates.Point currentImportedPoint;
            int numberOfMeasurements = 0;
            foreach (PointContainer pointContainer in _pointGroups)
            {
                KofPoint[] pointArray = pointContainer.GetArray();

                for (int i = 0; i < pointArray.Length; i++)
                {
                    KofPoint currentPoint = pointArray[i];

                    // Point names come from the parser, so in a point group without 407 records
                    // only the first point has a non-empty name.
                    currentImportedPoint = Brimeto.Vce.Coordinates.Point.CreatePoint((IProject)(newProject as Project), currentPoint.Name);
                    currentImportedPoint.AddPosition(currentPoint.Point3D);
                    importInformation.AddMessage(LogReportMessageType.Success, StrongTypedStringTable.SosImporterMsg3 + currentImportedPoint.Name, currentImportedPoint.SerialNumber);
                    numberOfMeasurements++;

                    rawDataBlock.RelatedObjects.Add(currentImportedPoint.SerialNumber);
                }
            }
        }
        /// <summary>
        /// Turns each line group into a project object: a container with arc information becomes a
        /// linestring of arc and straight elements, any other becomes a breakline whose colour
        /// follows its road category. Containers flagged with spiral information are skipped and
        /// create nothing.
        /// </summary>
        internal void AddBreaklines(IProject newProject, RawDataBlock rawDataBlock, IImportInformation importInformation)
        {
            Brimeto.Vce.Alignment.Linestring.IElement currentElement = null;
            foreach (PointContainer lineContainer in _lineGroups)
            {
                if (lineContainer.HasSpiralInformation)
                {
                    continue;
                }

                // Only a linestring can carry arc segments; a breakline stores plain 3D points.
                if (lineContainer.HasArcInformation)
                {
                    var linestring = (Linestring)newProject.GetMemberContainer(MandatoryContainers.LinestringFolder).Add(typeof(Linestring).GUID);
                    linestring.Sharpness = DTMSharpness.HardLines;

                    int i = 0;
                    KofPoint[] lineArray = lineContainer.GetArray();

                    rawDataBlock.RelatedObjects.Add(linestring.SerialNumber);

                    // The layer is found or made under the shared "BrimetoSOSLayer" name, with the
                    // text built from the file name and the container's layer, so file "road.sos"
                    // with layer "KV123" gives "road_KV123".
                    linestring.Layer = MIVATIXUtilities.DetermineLayer("BrimetoSOSLayer", _srfBaseName + "_" +
                                                                                      lineContainer.LayerName, (Project)newProject);

                    linestring.Color = Color.Yellow;
                    importInformation.AddMessage(LogReportMessageType.Success, StrongTypedStringTable.SosImporterMsg1 + lineContainer.Name,
                                                linestring.SerialNumber);

                    // Each KofArc becomes an arc element ending at its point and every other point
                    // a straight element, appended in the container's order.
                    for (; i < lineArray.Length; i++)
                    {
                        KofPoint kof = lineArray[i];
                        if (kof is KofArc)
                        {
                            // The sign of R picks the side: a negative radius turns left and zero
                            // or a positive one turns right, while the stored radius is always
                            // positive and the arc always the small one.
                            double radius = ((KofArc)kof).R;
                            if (radius < 0)
                            {
                                currentElement = ElementFactory.Create(typeof(IArcSegment), typeof(IXYZLocation));
                                ((IArcSegment)currentElement).LeftRight = Direction.Left;
                            }
                            else
                            {
                                currentElement = ElementFactory.Create(typeof(IArcSegment), typeof(IXYZLocation));
                                ((IArcSegment)currentElement).LeftRight = Direction.Right;
                            }
                            ((IArcSegment)currentElement).Radius = Math.Abs(radius);
                            ((IArcSegment)currentElement).LargeSmall = ArcLargeSmall.Small;
                        }
                        else
                        {
                            currentElement = ElementFactory.Create(typeof(IStraightSegment), typeof(IXYZLocation));
                        }
                        
                        ((IXYZLocation)currentElement).Position = new Point3D(kof.Point3D.X, kof.Point3D.Y, kof.Point3D.Z);

                        linestring.AppendElement(currentElement);
                    }
                }
                else
                {
                    // The name gets the prefix and an underscore in front only when the prefix is
                    // non-empty.
                    Breakline breakline = (Breakline)newProject.GetMemberContainer(MandatoryContainers.BreaklineFolder).Add(typeof(Breakline).GUID);
                    if (lineContainer.Prefix != null && lineContainer.Prefix != "")
                    {
                        breakline.Name = lineContainer.Prefix + StrongTypedStringTable.Underscore + lineContainer.Name;
                    }
                    else
                    {
                        breakline.Name = lineContainer.Name;
                    }

                    breakline.Layer = MIVATIXUtilities.DetermineLayer("BrimetoSOSLayer", _srfBaseName + "_" +
                                                                                    lineContainer.LayerName,
                                                                                    (Project)newProject);
                    breakline.Sharpness = DTMSharpness.HardLines;

                    // RoadCategory comes from the 419 record; a category matching none of the four
                    // known values, or none at all, gives blue.
                    if (lineContainer.RoadCategory == StrongTypedStringTable.CategoryClosedRoad)
                    {
                        breakline.Color = Color.Yellow;
                    }
                    else if (lineContainer.RoadCategory == StrongTypedStringTable.CategoryPublicRoad)
                    {
                        breakline.Color = Color.Magenta;
                    }
                    else if (lineContainer.RoadCategory == StrongTypedStringTable.CategoryPrivateRoad)
                    {
                        breakline.Color = Color.LightGreen;
                    }
                    else if (lineContainer.RoadCategory == StrongTypedStringTable.CategoryWinterRoad)
                    {
                        breakline.Color = Color.LightGray;
                    }
                    else
                    {
                        breakline.Color = Color.Blue;
                    }

                    rawDataBlock.RelatedObjects.Add(breakline.SerialNumber);

                    // Points are appended in file order, which gives the direction of the
                    // breakline.
                    int i = 0;
                    KofPoint[] lineArray = lineContainer.GetArray();

                    for (; i < lineArray.Length; i++)
                    {
                        KofPoint kof = lineArray[i];
                        breakline.Append(kof.Point3D);
                    }
                    // The success message is logged only after all points have been appended.
                    importInformation.AddMessage(LogReportMessageType.Success, StrongTypedStringTable.SosImporterMsg2 + lineContainer.Name, breakline.SerialNumber);
                }
            }
        }
        #endregion
    }
}
