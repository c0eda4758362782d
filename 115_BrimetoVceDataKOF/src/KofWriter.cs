/*
 * Writes the selected points, breaklines and linestrings to a text file as fixed-width coordinate
 * records, one record per point or per vertex. Breaklines and linestrings are each wrapped in a
 * begin and an end marker line, and each arc segment of a linestring gets a radius line before its
 * point record. Any other entity type is skipped, and a warning is added once to warningmessages.
 * An empty selection also adds a warning. Format and PadLeft fit each field to its width by
 * padding or cutting it. LongArcSplitter works on its own: from an arc's station span, end points
 * and radius, it derives one or two intermediate points through AlignmentCalculator.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Essentials.Helpers;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.FeatureCoding;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.KOF
{
    public class KofWriter
    {
        
        /// <summary>
        /// A fresh NumberFormatInfo with a "." decimal separator keeps the number text independent
        /// of the machine's culture, so 1234.5 is written as "1234.5" on any system.
        /// </summary>
        static NumberFormatInfo numberformat = new NumberFormatInfo
        {
            NumberDecimalSeparator = ".",
        };
        
        /// <summary>
        /// Holds three strings, a feature code, a name and a code, each freely readable and
        /// writable with no checks.
        /// </summary>
        public class KofFeature
        {
            /// <summary>Degrees in a gon.</summary>
            public const double GonToDeg = 0.9;

            private string _featureCode;

            private string _name;
            private string _code;

            public string FeatureCode
            {
                get { return _featureCode; }
                set { _featureCode = value; }
            }

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            public string Code
            {
                get { return _code; }
                set { _code = value; }
            }
        }

        /// <summary>
        /// Each WriteFile call on the same instance adds to this list without clearing it. An entry
        /// is added only if the same text is not already there.
        /// </summary>
        public List<string> warningmessages = new List<string>();

        /// <summary>
        /// Opens the file, appending or overwriting according to inputData.AppendToFile, and writes
        /// the header line first, even when appending. Each entity is then tested as Point,
        /// Breakline and Linestring in turn; the first match writes its records and continues to
        /// the next entity.
        /// </summary>
        public void WriteFile(Project project, IExportInputData inputData, string fileName)
        {
            Point3D position;

            using (StreamWriter streamWriter = new StreamWriter(fileName, inputData.AppendToFile, System.Text.Encoding.Default))
            {
                // header
                streamWriter.WriteLine("00WI<VC-0002>READ_COORD,LINE");
                // These field strings live across the whole selection loop, so each branch
                // overwrites the fields it needs before building a record.
                string name = "";
                string code = "";
                string station = "";
                string northing = "";
                string elevation = "";
                // This counts the whole selection, including unsupported entities, so the "nothing
                // exported" warning fires only when the selection itself is empty.
                int numPointsAndLines = inputData.Selection.Count;

                foreach (ISnapIn entity in inputData.Selection)
                {
                    if (entity is Point)
                    {
                        var Pt = entity as Point;
                        var p = entity as IFeatureCodeHost;
                        if (p != null)
                        {
                            if (p.IsHosting)
                            {
                                // When several feature codes are hosted, only the last one's Code
                                // remains.
                                foreach (var featureCode in p.FeatureCodes)
                                {
                                    code = featureCode.Code;
                                }
                            }
                        }

                        // Record layout: name in 12 characters, then code in 5, northing from Y in
                        // 14, station from X in 13 and elevation in 5, joined by commas. Y is
                        // written before X.
                        name = Format(Pt.Name, 12);
                        code = Format(code, 5);
                        position = Pt.Position;
                        // X is rounded to 2 decimals and then right-aligned; for example, 1234.567
                        // becomes "1234.57", preceded by 6 spaces.
                        station = Math.Round(position.X, 2).ToString(numberformat);
                        station = PadLeft(station, 13);
                        station = station.Replace(",", ".");

                        northing = Math.Round(position.Y, 2).ToString(numberformat);
                        northing = PadLeft(northing, 14);
                        northing = northing.Replace(",", ".");

                        // A point that is neither 3D nor 2D writes no record but still counts as
                        // handled.
                        if (position.Is3D)
                        {
                            {
                                var format = Math.Round(position.Z, 2).ToString(numberformat);
                                elevation = PadLeft(format, 5);
                                elevation = elevation.Replace(",", ".");
                            }
                            streamWriter.WriteLine("04WI<VC-0002>" + name + "," + code + "," + northing + "," + station + "," + elevation);
                        }
                        else if (position.Is2D)
                        {
                            // A 2D point gets a zero elevation: "0", padded to "    0".
                            var format = Math.Round(0d, 2).ToString(numberformat);
                            elevation = PadLeft(format, 5);
                            elevation = elevation.Replace(",", ".");
                            streamWriter.WriteLine("04WI<VC-0002>" + name + "," + code + "," + northing + "," + station + "," + elevation);
                        }

                        continue;
                    }

                    if (entity is Breakline)
                    {
                        var bl = entity as Breakline;
                        code = "";
                        var p = entity as IFeatureCodeHost;
                        if (p != null)
                        {
                            if (p.IsHosting)
                            {
                                foreach (var featureCode in p.FeatureCodes)
                                {
                                    code = featureCode.Code;
                                }
                            }
                        }

                        // The begin and end markers are written even when the breakline has no
                        // vertices.
                        streamWriter.WriteLine("00WI<VC-0011>");
                        name = Format(bl.Name, 12);
                        for (var index = 0; index < bl.VertexCount; index++)
                        {
                            var v = bl[index];
                            // Formatting is repeated on each vertex; after the first pass code
                            // already has 5 characters, so it stays unchanged.
                            code = Format(code, 5);
                            station = Math.Round(v.X, 2).ToString(numberformat);
                            station = PadLeft(station, 13);
                            station = station.Replace(",", ".");
                            northing = Math.Round(v.Y, 2).ToString(numberformat);
                            northing = PadLeft(northing, 14);
                            northing = northing.Replace(",", ".");
                            // The elevation is formatted before the dimension check, and the 2D
                            // branch then replaces it with zero.
                            elevation = Math.Round(v.Z, 2).ToString(numberformat);
                            elevation = PadLeft(elevation, 5);
                            if (v.Is3D)
                            {
                                elevation = elevation.Replace(",", ".");
                                streamWriter.WriteLine("04WI<VC-0002>" + name + "," + code + "," + northing + "," + station + "," + elevation);
                            }
                            else if (v.Is2D)
                            {
                                // Spun Z
                                elevation = Math.Round(0d, 2).ToString(numberformat);
                                elevation = PadLeft(elevation, 5);
                                elevation = elevation.Replace(",", ".");
                                streamWriter.WriteLine("04WI<VC-0002>" + name + "," + code + "," + northing + "," + station + "," + elevation);
                            }
                        }

                        streamWriter.WriteLine("00WI<VC-0012>");
                        continue;
                    }

                    if (entity is Linestring)
                    {
                        var Ls = entity as Linestring;
                        code = "";
                        var p = entity as IFeatureCodeHost;
                        if (p != null)
                        {
                            if (p.IsHosting)
                            {
                                foreach (var featureCode in p.FeatureCodes)
                                {
                                    code = featureCode.Code;
                                }
                            }
                        }

                        streamWriter.WriteLine("00WI<VC-0011>");
                        name = Format(Ls.Name, 12);
                        // Each element gives one position, and that position becomes one record.
                        var elements = Ls.GetElements();
                        foreach (var element in elements)
                        {
                            // An arc's radius line comes before the record for the element's
                            // position. A right-hand arc gets a negative radius: radius 250 to the
                            // right gives "00WI<VC-0021>RADIUS,-250".
                            if (element is IArcSegment)
                            {
                                var arcSegment = element as IArcSegment;
                                var radius = arcSegment.Radius;
                                if (arcSegment.LeftRight == Brimeto.Vce.Core.Common.LeftRight.Right)
                                {
                                    radius = -radius;
                                }
                               
                                var r = Math.Round(radius, 2).ToString(numberformat);
                                streamWriter.WriteLine("00WI<VC-0021>RADIUS,{0}", r);
                            }

                            position = element.GetPosition();

                            code = Format(code, 5);
                            var s = Math.Round(position.X, 2).ToString(numberformat);
                            station = PadLeft(s, 13);
                            station = station.Replace(",", ".");
                            s = Math.Round(position.Y, 2).ToString(numberformat);
                            northing = PadLeft(s, 14);
                            northing = northing.Replace(",", ".");
                            s = Math.Round(position.Z, 2).ToString(numberformat);
                            elevation = PadLeft(s, 5);

                            // Here Is2D is tested before Is3D, and a position that is neither
                            // produces no record.
                            if (position.Is2D)
                            {
                                // Spun Z
                                elevation = Math.Round(0d, 2).ToString(numberformat);
                                elevation = PadLeft(elevation, 5);
                                elevation = elevation.Replace(",", ".");
                                streamWriter.WriteLine("04WI<VC-0002>" + name + "," + code + "," + northing + "," + station + "," + elevation);
                            }
                            else if (position.Is3D)
                            {
                                elevation = elevation.Replace(",", ".");
                                streamWriter.WriteLine("04WI<VC-0002>" + name + "," + code + "," + northing + "," + station + "," + elevation);
                            }
                        }

                        streamWriter.WriteLine("00WI<VC-0012>");
                        continue;
                    }

					// The warning text includes the type's full name, so many entities of one
					// unsupported type give a single warning.
					string warning = "KOF:" + entity.GetType().ToString() + " " + StringTable.EntityIsNotSupportedInExporter;
					if (!warningmessages.Contains(warning))
						warningmessages.Add(warning);
                    continue;
                }

                if (numPointsAndLines <= 0)
				{
					string warning = StringTable.NoEntitiesAreExported + " " + fileName + ".";
					if (!warningmessages.Contains(warning))
						warningmessages.Add(warning);
				}
            }
        }

        /// <summary>
        /// Left-aligns str in exactly len characters, padding on the right or keeping only the
        /// first len characters: ("AB", 5) gives "AB   ", ("ABCDEFG", 5) gives "ABCDE". A null str
        /// throws NullReferenceException at str.Length.
        /// </summary>
        private string Format(string str, int len)
        {
            string s = "".PadRight(len);
            if (str.Length >= len)
            {
                s = str.Substring(0, len);
            }
            else
            {
                s = str.PadRight(len);
            }

            return s;
        }

        /// <summary>
        /// Right-aligns str in exactly len characters, padding on the left. A longer string keeps
        /// only its first len characters, so digits are lost from its right end.
        /// </summary>
        private string PadLeft(string str, int len)
        {
            string s = "".PadLeft(len);
            if (str.Length >= len)
            {
                s = str.Substring(0, len);
            }
            else
            {
                s = str.PadLeft(len);
            }

            return s;
        }
    }

    public class LongArcSplitter
    {
        double stationStart;
        double stationEnd;
        Point3D startPoint;
        Point3D endPoint;
        private double _splitElementLengt;
        private double _radius;
        /// <summary>
        /// True when the station span is more than 1% of the absolute radius; with radius 500, a
        /// span above 5.0 counts as long.
        /// </summary>
        public bool IsLongArc
        {
            get { return (this.stationEnd - this.stationStart) > 0.01 * System.Math.Abs(this.Radius); } 
        }

        /// <summary>
        /// SplitElementLengt stays 0 until SplitCurvePoints runs.
        /// </summary>
        public LongArcSplitter(double stationStart, double stationEnd, Point3D startPoint, Point3D endPoint, double radius)
        {
            this.stationStart = stationStart;
            this.stationEnd = stationEnd;
            this.startPoint = startPoint;
            this.endPoint = endPoint;
            this.Radius = radius;
        }

        public double SplitElementLengt
        {
            get { return _splitElementLengt; }
            private set { _splitElementLengt = value; }
        }

        public double Radius
        {
            get { return _radius; }
            private set { _radius = value; }
        }

        /// <summary>
        /// Chooses the circle centre, then measures the chord in the XY plane only. A chord shorter
        /// than 1 unit gives two points; any longer chord gives one point.
        /// </summary>
        internal Point3D[] SplitCurvePoints()
        {
            List<Point3D> points = new List<Point3D>();

            // the centre lies beyond the chord only for an arc longer than half its circle
            Point3D center = this.stationEnd - this.stationStart > Math.PI * Math.Abs(this.Radius)
                ? AlignmentCalculator.CalculateCircleCenter(this.endPoint, this.startPoint, this.Radius)
                : AlignmentCalculator.CalculateCircleCenter(this.startPoint, this.endPoint, this.Radius);
            // Example of the short case: a span of 0.8 gives a step of 0.16, and the two points
            // are requested at 0.16 and 0.32 from startPoint.
            if (Math.Sqrt(Math.Pow(this.startPoint.Y - this.endPoint.Y, 2) + Math.Pow(this.startPoint.X - this.endPoint.X, 2)) < 1)
            {
                this.SplitElementLengt = (this.stationEnd - this.stationStart)/5;
                Point3D p = AlignmentCalculator.CalculateCurvePoint(this.startPoint, center, this.Radius, this.SplitElementLengt);
                points.Add(p);

                p = AlignmentCalculator.CalculateCurvePoint(this.startPoint, center, this.Radius, 2*this.SplitElementLengt);
                points.Add(p);

                return points.ToArray();
            }

            // Example of the long case: stations 100 to 110 give a step of 5, and the single point
            // is requested at 5 from startPoint.
            this.SplitElementLengt = (this.stationEnd - this.stationStart)/2;
            Point3D tmp = AlignmentCalculator.CalculateCurvePoint(this.startPoint, center, this.Radius, this.SplitElementLengt);
            points.Add(tmp);

            return points.ToArray();
        }
    }
}
