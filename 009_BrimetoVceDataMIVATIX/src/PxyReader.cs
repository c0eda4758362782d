/*
 * Reads a fixed-column text file line by line into point sets and line sets, then turns those sets
 * into project objects. The constructor skips two header lines and stops at the end of the file or
 * the first empty line. It hands each remaining line to ReadPxyLine, which returns coordinates, a
 * name, a layer and codes. A returned code of 90 opens a new point container and 91 opens a new
 * line container; every parsed point goes into whichever container is open. Lines that throw are
 * skipped and logged as warnings. After construction, AddPointdata and AddBreaklines walk the
 * collected containers, create points, linestrings or breaklines, and record each serial number in
 * the given raw data block.
 */
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Sdk.UserInterfaces;
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Point = Brimeto.Vce.Coordinates.Point;

namespace Brimeto.Vce.Data.MIVATIX
{

    public class PxyReader
    {
        /// <summary>
        /// Fixes "." as the decimal separator, so parsing does not depend on the current culture.
        /// </summary>
        private static NumberFormatInfo _nfi = new NumberFormatInfo() { NumberDecimalSeparator = "." };

        /// <summary>
        /// Stays null when the file does not exist, because the constructor returns before setting
        /// it.
        /// </summary>
        private string _fileName;
        /// <summary>
        /// Counts every line read, including the two header lines, and is put into warning texts.
        /// </summary>
        private int _currentLine;
        private List<string> _warningMessages = new List<string>();
        private List<string> _errorMessages = new List<string>();
        /// <summary>
        /// Containers are kept in file order, and each one holds the points added until the next
        /// code 90 or 91 opens another.
        /// </summary>
        private List<PointContainer> _lineGroups = new List<PointContainer>();
        private List<PointContainer> _pointGroups = new List<PointContainer>();

        public PxyReader (string fileName)
        {
            // A missing file yields one error message and empty groups instead of an exception.
            if (!File.Exists(fileName))
            {
                _errorMessages.Add(StrongTypedStringTable.FileDoesNotExist);
                return;
            }
            _fileName = fileName;

            FileInfo fi = new FileInfo(fileName);
            // Removes the extension text, so "road.pxy" gives "road". The prefix names generated
            // points and is joined into layer and breakline names.
            string prefix = fi.Name.Replace(fi.Extension, "");
            int pointNumber = 0;
            StreamReader sr = new StreamReader(fileName);
            // layerName survives between iterations, so each line can compare its layer with the
            // previous line's layer.
            string line, name, layerName = "", currentName, errorMessage;
            double x, y, z, r;
            string flagString;
            int flag;
            // pg stays null until a code 90 or 91 first arrives, so a point read before then
            // throws in pg.Add and ends up as a warning.
            PointContainer pg = null;
            // Holds the kind of set that is open (90 for points, 91 for a line, 0 for none). It is
            // passed into ReadPxyLine so that method can decide whether a new set must start.
            int code = 0;
            int newCode;

            line = sr.ReadLine();
            while((line != null) && (line != ""))
            {

                _currentLine += 1;
                try
                {
                    // The first two lines are headers and are not parsed.
                    if (_currentLine > 2)
                    {
                        currentName = layerName;

                        //get xyz, line flag, layer and name
                        ReadPxyLine(line, currentName, code, out name, out layerName, out x, out y, out z, out flagString, out r, out newCode, out flag);
                        if (newCode == 90)
                        {
                            code = newCode;
                            PointContainer pgPoint = new PointContainer();
                            pgPoint.Prefix = prefix;
                            pgPoint.LayerName = flagString;
                            this._pointGroups.Add(pgPoint);
                            pg = pgPoint;
                        }
                        else if (newCode == 91)
                        {
                            code = newCode;
                            PointContainer pgLine = new PointContainer();
                            if (layerName == "") //lines have to be named, for saving linestrings
                            {
                                // For example, with two line groups already stored, an unnamed set
                                // is named "3".
                                int l = this._lineGroups.Count + 1; layerName = l.ToString(); //set the name, if not set allready
                            }
                            pgLine.Name = layerName;
                            this._lineGroups.Add(pgLine);
                            pgLine.Prefix = prefix;
                            pgLine.LayerName = flagString;
                            pg = pgLine;
                        }
                        // The value read as x is passed second and the value read as y first, so
                        // the two horizontal coordinates change order here.
                        Point3D p = new Point3D(y, x, z);
                        // Unnamed points get a running name that all sets share: with prefix
                        // "road", the fifth unnamed point becomes "road_5".
                        if (name == "") { pointNumber += 1; name = prefix + "_" + pointNumber.ToString(); }
                        // A nonzero radius, which is read only for lines with code 3, makes the
                        // point a KofArc; AddBreaklines later checks for KofArc to build arc
                        // segments.
                        if (r == 0.0)
                        {
                            KofPoint kof = new KofPoint(p, name, flagString);
                            pg.Add(kof);
                        }
                        else
                        {
                            KofArc kof = new KofArc(p, name, flagString, r);
                            pg.Add(kof);
                            r = 0.0;
                        }
                        // Resetting code makes the next call to ReadPxyLine see no open set, so a
                        // following line with code 0 or 4, or one carrying layer parts, opens a
                        // new container.
                        if (flag > 0) { code = 0; } // kof point starts a new line.
                    }
                }
                catch (FormatException)
                {
                    errorMessage = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, _currentLine);
                    this._AddWarning("PXY Reader: Warning in File " + fi.Name.ToLower() + ", " + errorMessage);
                }
                catch (Exception)
                {
                    // Any other exception, such as a line too short for the fixed Substring
                    // columns, is logged with the line number, and the loop goes on to the next
                    // line.
                    errorMessage = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, _currentLine);
                    this._AddWarning("PXY Reader: Warning in File " + fi.Name.ToLower() + ", " + errorMessage);
                }
                
                line = sr.ReadLine();
            }
        }
        /// <summary>
        /// Parses one fixed-column line: columns 0-11 hold the name, column 30 holds a
        /// one-character code, and the numbers come from fixed 12-character slices. It returns
        /// newCode 91 or 90 when the caller must open a line set or a point set, and newFlag 1 when
        /// this point closes the current set. Every output starts empty or zero, so any early
        /// return leaves the rest at their defaults.
        /// </summary>
        internal static void ReadPxyLine(string line, string currentName, int code, out string name, out string layerName, out double x, out double y, out double z, out string flag, out double r, out int newCode, out int newFlag)
        {
            string code1, code2;
            name = "";
            layerName = "";
            x = 0.0;
            y = 0.0;
            z = 0.0;
            flag = "";
            r = 0.0;
            newCode = 0;
            newFlag = 0;
            // These Substring calls throw for a line shorter than 31 characters, and the later
            // slices need up to 54.
            code1 = line.Substring(0, 12);
            code2 = line.Substring(30, 1);

            // Character 29 in the name field marks a name with layer parts, and such a point
            // always ends up in a line set.
            if (code1.Contains((char)29))
            {
                if (code != 91) { newCode = 91; } //set the orginal pxy lineset code
                name = code1.Trim();
                // All parts but the last are joined with Delimiter plus "_": parts A, B and P1
                // give "A" + Delimiter + "_B", and a single separator gives just the first part.
                // The trimmed full field, separators included, stays as the point name.
                string[] cc = code1.Split((char)29);
                if (cc.Length >= 1)
                {
                    layerName = "";
                    for (int f = 0; f < cc.Length - 1; f += 1)
                    {
                        if (f == cc.Length - 2)
                            layerName += cc[f]; // no MIVATIXUtilities.Delimmiter+"_"
                        else
                            layerName += cc[f] + MIVATIXUtilities.Delimiter + "_";
                    }
                }

                // TryParse leaves 0 in the output when a slice is not a number, so a bad value
                // gives a zero coordinate without any warning.
                double.TryParse(line.Substring(12, 12), NumberStyles.Any, _nfi, out x);
                double.TryParse(line.Substring(38, 12), NumberStyles.Any, _nfi, out y);
                double.TryParse(line.Substring(31, 12), NumberStyles.Any, _nfi, out z);
                flag = line.Substring(41, 10).Trim();
                // Code 0 ends the set with this point, and the early return also skips the
                // layer-change check and the radius.
                if (code2 == "0")
                {
                    newFlag = 1;
                    return;
                }
                // currentName is the previous line's layer. A different non-empty layer starts a
                // new line set, and returning here means no radius is read for that first point.
                if (currentName != "")
                {
                    if (currentName != layerName)
                    {
                        newCode = 91; //new lineset
                        return;
                    }
                }
                if (code2 == "3")
                {
                    // The radius comes from its own slice, and its sign sets the arc direction in
                    // AddBreaklines.
                    double.TryParse(line.Substring(42, 12), NumberStyles.Any, _nfi, out r);//Arc
                }
                return;
            }

            // Without layer parts, code 4 continues a line set or opens an unnamed one; layerName
            // stays empty, so the constructor names the set by count. Any code other than 0 or 4
            // leaves every output at its default, so the caller adds a point with zero coordinates
            // and a generated name to the open set.
            if (code2 == "4")
            {
                if (code != 91) { newCode = 91; } //a line without layer information starts a new lineset
                name = code1.Trim();
                double.TryParse(line.Substring(12, 12), NumberStyles.Any, _nfi, out x);
                double.TryParse(line.Substring(38, 12), NumberStyles.Any, _nfi, out y);
                double.TryParse(line.Substring(31, 12), NumberStyles.Any, _nfi, out z);
                flag = line.Substring(41, 10).Trim();
            }
            else if (code2 == "0")
            {
                // Code 0 inside a line set closes that set after this point. Outside a line set it
                // opens a point set, unless one is already open.
                if (code == 91)
                {
                    newFlag = 1;
                }
                else if (code != 90)
                {
                    newCode = 90; //def of a new point set
                    layerName = "";
                }
                name = code1.Trim(); //def of a new point: name of point, so no layername
                double.TryParse(line.Substring(12, 12), NumberStyles.Any, _nfi, out x);
                double.TryParse(line.Substring(38, 12), NumberStyles.Any, _nfi, out y);
                double.TryParse(line.Substring(31, 12), NumberStyles.Any, _nfi, out z);
                flag = line.Substring(41, 10).Trim();
            }
        }
        private void _AddWarning(string message)
        {
            this._warningMessages.Add(message);
        }

        internal string Filename
        {
            get { return _fileName; }
        }

        /// <summary>
        /// Lines read so far, headers included; the count stays 0 when the file was missing.
        /// </summary>
        internal int CurrentLine { get { return _currentLine; } }

        /// <summary>
        /// Each getter builds a new array from its list, so callers cannot change the reader's
        /// lists, though the objects inside are shared.
        /// </summary>
        internal string[] WarningMessages
        {
            get { return _warningMessages.ToArray(); }
        }

        internal string[] ErrorMessages
        {
            get { return _errorMessages.ToArray(); }
        }

        internal PointContainer[] PointGroups
        {
            get { return _pointGroups.ToArray(); }
        }
        internal PointContainer[] LineGroups
        {
            get { return _lineGroups.ToArray(); }
        }

        /// <summary>
        /// Adds all points of the point containers to the project and registers their serial numbers
        /// </summary>
        internal void AddPointdata(IProject prj, RawDataBlock rdb, IImportInformation sosinfo)
        {
            // Every KofPoint in a point group, arcs included, becomes a separate project point
            // named after it. prj is cast with as, so an argument that is not a Project passes
            // null to CreatePoint.
            Point p = null;
            int counter = 0;
            foreach (PointContainer pg in this._pointGroups)
            {
                KofPoint[] pa = pg.GetArray();
                for (int i = 0; i < pa.Length; i += 1)
                {
                    KofPoint k = pa[i];
                    p = Point.CreatePoint(prj as Project, k.Name);
                    p.AddPosition(k.Point3D);
                    sosinfo.AddMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Normal,StrongTypedStringTable.PxyImporterMsg3+p.Name, p.SerialNumber);
                    rdb.RelatedObjects.Add(p.SerialNumber);
                    counter += 1;
                }
            }
        }

        /// <summary>
        /// Adds all line containers as linestrings or breaklines to the alignments and registers their serial numbers
        /// </summary>
        internal void AddBreaklines(IProject prj, RawDataBlock rdb, IImportInformation sosinfo)
        {
            Linestring ls;
            KofPoint[] pa;
            KofPoint kp;
            int i;
            IElement element;

            // Each line group becomes at most one object. Groups with spiral information are
            // skipped without a message, groups with arc information become a linestring of
            // segments, and all others become a breakline of plain positions.
            foreach (PointContainer pagr in this._lineGroups)
            {
                if (pagr.HasSpiralInformation)
                {
                    // spirals are not imported
                }
                else if (pagr.HasArcInformation)
                {
                    // The linestring is given no name, and only the log message carries pagr.Name.
                    ls = (Linestring)prj.GetMemberContainer(MandatoryContainers.Alignments).Add(typeof(Linestring).GUID);
                    ls.Color = System.Drawing.Color.Yellow;
                    sosinfo.AddMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Normal, StrongTypedStringTable.PxyImporterMsg1 + pagr.Name, ls.SerialNumber);
                    pa = pagr.GetArray();
                    i = 0;
                    ls.Sharpness = DTMSharpness.Hard;
                    rdb.RelatedObjects.Add(ls.SerialNumber);
                    // The layer key joins the file prefix, the delimiter and the flag text taken
                    // from the line that opened the set.
                    ls.Layer = MIVATIXUtilities.DetermineLayer (MIVATIXUtilities.PxyKey, pagr.Prefix + MIVATIXUtilities.Delimiter + pagr.LayerName, (Project)prj);
                        
                    for (; i < pa.Length; i += 1)
                    {
                        kp = pa[i];
                        // Each point becomes one appended element at its position, in file order.
                        if (kp is KofArc)
                        {
                            double r = ((KofArc)kp).R;
                            element = ElementFactory.Create(typeof(IArcSegment), typeof(IXYZLocation));
                            ((IXYZLocation)element).Position = new Point3D(kp.Point3D.X, kp.Point3D.Y, kp.Point3D.Z);
                            // For example, R = -25 gives a right counterclockwise arc of radius
                            // 25, and R = 25 gives a left clockwise arc of radius 25. R is never 0
                            // here, because the constructor builds a KofArc only for a nonzero
                            // radius. Every arc is marked small.
                            if (r < 0) //-2 = Concave intern, -1 = ccw
                            {
                                ((IArcSegment)element).LeftRight = Direction.RightCcw;
                                ((IArcSegment)element).Radius = Math.Abs(r);
                            }
                            else //1 = concave extern, 2 = cw
                            {
                                ((IArcSegment)element).LeftRight = Direction.LeftCw;
                                ((IArcSegment)element).Radius = r;
                            }
                            ((IArcSegment)element).LargeSmall = ArcLargeSmall.Small;
                        }
                        else
                        {
                            // Points without a radius become straight segments.
                            element = ElementFactory.Create(typeof(IStraightSegment), typeof(IXYZLocation));
                            ((IXYZLocation)element).Position = new Point3D(kp.Point3D.X, kp.Point3D.Y, kp.Point3D.Z);
                        }
                        ls.AppendElement(element);
                    }
                }
                else
                {
                    //Breakline
                    Breakline brkl = (Breakline)prj.GetMemberContainer(MandatoryContainers.Alignments).Add(typeof(Breakline).GUID);
                    brkl.Color = System.Drawing.Color.Blue;
                    // The name joins the file prefix, the delimiter and the set name, so prefix
                    // "road" and set "3" give "road" + Delimiter + "3".
                    brkl.Name = pagr.Prefix+ MIVATIXUtilities.Delimiter + pagr.Name;
                    brkl.Sharpness = DTMSharpness.Hard;
                    rdb.RelatedObjects.Add(brkl.SerialNumber);
                    brkl.Layer = MIVATIXUtilities.DetermineLayer (MIVATIXUtilities.PxyKey ,  pagr.Prefix + MIVATIXUtilities.Delimiter + pagr.LayerName, (Project)prj);
                    pa = pagr.GetArray();
                    i = 0;
                    for (; i < pa.Length; i += 1)
                    {
                        kp = pa[i];
                        // Only positions are appended, so any radius on a KofArc is dropped in
                        // this branch.
                        brkl.Append(kp.Point3D);
                    }
                    sosinfo.AddMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Normal, StrongTypedStringTable.PxyImporterMsg2 + pagr.Name, brkl.SerialNumber);
                }
            }
        }
    }
}
