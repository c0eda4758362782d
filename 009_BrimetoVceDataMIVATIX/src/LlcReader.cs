/*
 * Reads one text export into in-memory point groups and then writes them into a project as points,
 * feature codes and linestrings. The constructor makes two passes over the same file. The first
 * collects ADDLAYER records into a single point container and stops at an ADDNEWLAYER line or a
 * blank line. The second skips ahead to the "[POINTS]" section and files POINTSET records under
 * the most recent POINTSETBLOCK header. A bad line becomes a warning carrying its line number, and
 * an exception that escapes a pass becomes an error. AddPointdata and AddLines then create project
 * objects from the parsed containers and register each created point with the raw data block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TT = Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.FeatureCoding;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Features.FeatureCoding;
using Color = System.Drawing.Color;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Alignment;

namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    /// Holds all parse results in memory; the project is only touched when AddPointdata or AddLines
    /// is called.
    /// </summary>
    internal class LlcReader
    {
        /// <summary>
        /// Forces '.' as the decimal separator, so "12.5" parses the same whatever the current
        /// culture uses.
        /// </summary>
        private static System.Globalization.NumberFormatInfo _nfi = new System.Globalization.NumberFormatInfo() { NumberDecimalSeparator = "." };

        /// <summary>
        /// Scratch copy of the most recently parsed coordinate, written by both reading passes
        /// before each point is built.
        /// </summary>
        private double _x;
        private double _y;
        private double _z;

        /// <summary>
        /// Base file name without its extension, used as prefix and layer name for every container.
        /// </summary>
        private string _prefix = "";
        private List<PointContainer> _points = new List<PointContainer>();
        private List<PointContainer> _lines = new List<PointContainer>();
        private List<string> _warnings = new List<string>();
        private List<string> _errors = new List<string>();
        /// <summary>
        /// 1-based number of the line being parsed, used in warnings. ReadLlcFile continues from 0
        /// and ReadSosFile resets it.
        /// </summary>
        private int _lineNumber;

        /// <summary>
        /// The order matters: if the first pass throws, the constructor records the error and the
        /// second pass never runs.
        /// </summary>
        public LlcReader(string llcFile, LlcImporter parent)
        {
            try
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(llcFile);
                // Removes every occurrence of the extension text from the name, e.g. "site.llc"
                // gives "site".
                _prefix = fi.Name.Replace(fi.Extension, "");
                ReadLlcFile(llcFile);
                ReadSosFile(llcFile);
                return;
            }
            catch (Exception ex)
            {
                AddErrorMessage(string.Format(ex.Message));
            }
        }

        private void ReadLlcFile(string file)
        {
            if (System.IO.File.Exists(file))
            {
                // Counter for points whose name field is empty, so they get the names "1", "2",
                // and so on within this pass.
                long linenumber = 0;
                System.IO.StreamReader sr = new System.IO.StreamReader(file);
                string prefix = "";
                double x = 0;
                double y = 0;
                double z = 0;
                string line = sr.ReadLine();
                // The container is added before any parsing, so when the file exists _points holds
                // exactly one group even if it has no ADDLAYER lines.
                PointContainer newSet = new PointContainer();
                newSet.Prefix = this._prefix;
                newSet.LayerName = this._prefix;
                _points.Add(newSet);
                // Reading stops at end of file or at the first empty line, so a blank line ends
                // this pass.
                while (line != null && line != "")
                {
                    _lineNumber++;
                    try
                    {

                        // Only the text between the first and second colon is used as the record
                        // body; anything after a further colon is ignored.
                        string[] items = line.Split(':');
                        if(items.Length == 0)
                        {
                            continue;
                        }
                        string linetype = items[0].Trim();
                        //it is an ADDLAYER
                        if (linetype == "ADDLAYER")
                        {
                            if(items.Length > 1)
                            {
                                string[] coordinates = items[1].Split(',');
                                // A record needs at least name, x and y fields; shorter records
                                // are skipped without a warning.
                                if (coordinates.Length > 2)
                                {
                                    // If x or y fails to parse, the whole record is dropped
                                    // silently, because TryParse does not throw.
                                    if(double.TryParse(coordinates[1], System.Globalization.NumberStyles.Number, _nfi, out x))
                                    {
                                        if(double.TryParse(coordinates[2], System.Globalization.NumberStyles.Number, _nfi, out y))
                                        { 
                                            prefix = coordinates[0].Trim('"');
                                            this._x = x;
                                            this._y = y;
                                            this._z = 0;
                                            // Z is optional and stays 0 when it is missing or
                                            // unparsable.
                                            if(coordinates.Length > 3) 
                                            { 
                                                if(double.TryParse(coordinates[3], System.Globalization.NumberStyles.Number, _nfi, out z))
                                                {
                                                    this._z = z;
                                                }
                                            }
                                            Point3D point = new Point3D(_x, _y, _z);
                                            // Example: `ADDLAYER:"",1,2` as the first unnamed
                                            // record becomes point "1" at (1, 2, 0).
                                            if (prefix == "")
                                            {
                                                linenumber += 1;
                                                prefix = linenumber.ToString();
                                            }
                                            string fc = string.Empty;
                                            // The fifth field, with quotes removed, is the feature
                                            // code. Example:
                                            // `ADDLAYER:"P1",100.5,200.25,12.0,"TREE"` gives P1 at
                                            // (100.5, 200.25, 12.0) with code TREE.
                                            if (coordinates.Length > 4)
                                            {
                                                   fc = coordinates[4].Trim('"');
                                            }
                                            KofPoint newPoint = new KofPoint(point, prefix, fc);
                                            newSet.Add(newPoint);
                                        }
                                    }
                                }
                            }
                        }
                        //it is an ADDNEWLAYER
                        else if (linetype == "ADDNEWLAYER")
                        {
                            // ADDNEWLAYER ends this pass at once; later lines of the file are not
                            // read here.
                            sr.Close();
                            sr.Dispose();
                            return;
                        }
                    }
                    catch (FormatException)
                    {
                        // Per-line failures are turned into warnings so that one bad record does
                        // not stop the rest of the file.
                        this.AddWarningMessage(string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, this._lineNumber));
                    }
                    catch (Exception)
                    {
                        this.AddWarningMessage(string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, this._lineNumber));
                    }

                    line = sr.ReadLine();
                }
                sr.Close();
                sr.Dispose();
            }
        }

        private void ReadSosFile(string file)
        {
            if (System.IO.File.Exists(file))
            {
                // Line numbering restarts because this pass reads the file again from its
                // beginning.
                _lineNumber = 0;
                System.IO.StreamReader sr = new System.IO.StreamReader(file);
                // Lines before "[POINTS]" are skipped. If no such line exists, reaching end of
                // file leaves line null, and the resulting exception is caught by the constructor
                // as an error.
                string line = sr.ReadLine();

                //faster method: first goto the location we know contains the points
                while (line.Trim() != "[POINTS]")
                {
                    _lineNumber += 1;
                    line = sr.ReadLine();
                }
                long linenumber = 0; //lines may be missing numer, adapt count when adding points
                string prefix = "";
                double x = 0; double y = 0; double z = 0;
                // Counts the "[POINTS]" line itself, so the first record after it is reported with
                // its real 1-based line number.
                _lineNumber += 1;
                line = sr.ReadLine();
                // This first container is never added to _lines, so POINTSET records that come
                // before the first POINTSETBLOCK are parsed but then dropped.
                PointContainer newSet = new PointContainer();
                while (line != null && line != "")
                {
                    _lineNumber += 1;
                    try
                    {
                        string[] items = line.Split(':');
                        if (items.Length == 0)
                        {
                            continue;
                        }
                        //Remove leading or trailing blank characters
                        string linetype = items[0].Trim();
                        //it is a POINTSET block
                        if (linetype == "POINTSET")
                        {
                            // POINTSET records use the same field layout as ADDLAYER: name, x, y,
                            // optional z, optional feature code. Unnamed points draw from a
                            // counter that is shared across all blocks.
                            if (items.Length > 1)
                            {
                                string[] coordinates = items[1].Split(',');
                                if (coordinates.Length > 2)
                                {
                                    if (double.TryParse(coordinates[1], System.Globalization.NumberStyles.Number, _nfi, out x))
                                    {
                                        if (double.TryParse(coordinates[2], System.Globalization.NumberStyles.Number, _nfi, out y))
                                        {
                                            prefix = coordinates[0].Trim('"');
                                            this._x = x;
                                            this._y = y;
                                            this._z = 0;
                                            if (coordinates.Length > 3)
                                            {
                                                if (double.TryParse(coordinates[3], System.Globalization.NumberStyles.Number, _nfi, out z))
                                                {
                                                    this._z = z;
                                                }
                                            }

                                            Point3D point = new Point3D(_x, _y, _z);
                                            if (prefix == "")
                                            {
                                                linenumber += 1;
                                                prefix = linenumber.ToString();
                                            }
                                            string fc = string.Empty;
                                            if (coordinates.Length > 4)
                                            {
                                                fc = coordinates[4].Trim('"');
                                            }
                                            KofPoint newPoint = new KofPoint(point, prefix, fc);
                                            newSet.Add(newPoint);
                                        }
                                    }
                                }
                            }
                        }
                        //it is a POINTSETBLOCK
                        else if (linetype == "POINTSETBLOCK")
                        {
                            // Each POINTSETBLOCK starts a new group, and the POINTSET records that
                            // follow it belong to that group.
                            newSet = new PointContainer();
                            if (items.Length > 1)
                            {
                                string[] blocks = items[1].Split(',');
                                if (blocks.Length > 0)
                                {
                                    newSet.Name = blocks[0].Trim('"');
                                }
                            }
                            newSet.Prefix = this._prefix;
                            newSet.LayerName = this._prefix;
                            // The group is registered straight away, so a block with no points
                            // still appears in _lines.
                            _lines.Add(newSet);
                        }
                    }
                    catch (FormatException)
                    {
                        this.AddWarningMessage(string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, this._lineNumber));
                    }
                    catch (Exception)
                    {
                        this.AddWarningMessage(string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, this._lineNumber));
                    }
                    line = sr.ReadLine();
                }
                sr.Close();
                sr.Dispose();
            }
        }

        
        /// <summary>
        /// Creates one project point per parsed ADDLAYER record, keeping the name taken from the
        /// file.
        /// </summary>
        internal void AddPointdata(IProject project, RawDataBlock rawdatablock, Brimeto.Sdk.UserInterfaces.IImportInformation importInformation)
        {
            Point p = null;
            FeatureCode fc = null;
            foreach(PointContainer pc in this._points) 
            {
                KofPoint[] points = pc.GetArray();
                for(int i = 0; i < points.Length; i++)
                {
                    KofPoint point = points[i];
                    p = Point.CreatePoint(project as TT.Project, point.Name);
                    // Stores the parsed x, y and z as an imported Site coordinate, with horizontal
                    // and vertical quality set to Good.
                    p.AddCoordinate(new Imported(CoordSystem.Site, point.Point3D.X, point.Point3D.Y, CoordQuality.Good, point.Point3D.Z, CoordQuality.Good, CoordComponentType.Derived));
                    //check if there is a FC
                    if (point.Featurecode.Length > 0)
                    {
                        fc = new FeatureCode(point.Featurecode);
                        if (fc != null)
                        {
                            FeatureCodeImportHelper.CreateFeatureCodes(p, fc, null);
                        }
                    }
                    // Links the point to the raw data block and logs its name together with its
                    // serial number.
                    rawdatablock.RelatedObjects.Add(p.SerialNumber);
                    importInformation.AddMessage(default(LogReportMessageType), StrongTypedStringTable.LlcImporterMsg3 + p.Name, p.SerialNumber);
                }
            }
        }

        /// <summary>
        /// Creates one linestring per POINTSETBLOCK group, in file order, with its points joined by
        /// straight segments.
        /// </summary>
        internal void AddLines(IProject project, RawDataBlock rawdatablock, Brimeto.Sdk.UserInterfaces.IImportInformation importInformation)
        {
            int linenumber = 0;
            foreach (PointContainer pc in this._lines)
            {
                // The linestring is created before its points, so an empty block still produces a
                // linestring with no elements.
                Linestring l = (Linestring)project.GetMemberContainer(default(MandatoryContainers)).Add(typeof(Linestring));
                int pointnumber = 0;
                linenumber += 1;
                importInformation.AddMessage(default(LogReportMessageType), StrongTypedStringTable.LlcImporterMsg1 + pc.Name, l.SerialNumber);
                KofPoint[] points = pc.GetArray();
                for (int i = 0; i < points.Length; i++)
                {
                    KofPoint point = points[i];
                    pointnumber += 1;
                    // Point names from the file are not used here. Example: the third point of the
                    // second block is named "2_3".
                    Point p2 = Point.CreatePoint(project as TT.Project, linenumber.ToString() + "_" + pointnumber.ToString());
                    p2.AddCoordinate(new Imported(CoordSystem.Site, point.Point3D.X, point.Point3D.Y, CoordQuality.Good, point.Point3D.Z, CoordQuality.Good, CoordComponentType.Derived));                    
                    //check if there is a FC
                    if (point.Featurecode.Length > 0)
                    {
                        FeatureCode fc = new FeatureCode(point.Featurecode);
                        if (fc != null)
                        {
                            FeatureCodeImportHelper.CreateFeatureCodes(p2, fc, null);
                        }
                    }
                    // Each segment refers to its point by serial number, so the linestring follows
                    // the points in the order they were read.
                    IElement element = ElementFactory.Create(typeof(IStraightSegment), typeof(IPointIdLocation));
                    ((IPointIdLocation)element).LocationSerialNumber = p2.SerialNumber;
                    l.AppendElement(element);
                    // Sharpness, colour and layer are set inside the point loop, so an empty
                    // block's linestring keeps its default values for them.
                    l.Sharpness = Brimeto.Vce.Data.Construction.DTMSharpness.Normal;
                    ((AlignmentBase)l).Color = Color.BlueViolet;
                    ((AlignmentBase)l).Layer = MIVATIXUtilities.DetermineLayer("RoadBreaklines", pc.Prefix, (Project)project);
                    rawdatablock.RelatedObjects.Add(p2.SerialNumber);
                }
            }
        }

        internal void AddWarningMessage(string message)
        {
            this._warnings.Add(message);
        }

        internal void AddErrorMessage(string message)
        {
            this._errors.Add(message);
        }

        /// <summary>
        /// Returns a new array on each call; the list itself cannot be changed through it.
        /// </summary>
        internal string[] WarningMessages
        {
            get
            {
                return this._warnings.ToArray();
            }
        }

        internal string[] ErrorMessages
        {
            get
            {
                return this._errors.ToArray();
            }
        }

        /// <summary>
        /// The array is a copy, but the containers in it are the same objects the reader holds.
        /// </summary>
        internal PointContainer[] PointGroups
        {
            get
            {
                return this._points.ToArray();
            }
        }
        internal PointContainer[] LineGroups
        {
            get
            {
                return this._lines.ToArray();
            }
        }
    }
}
