/*
 * Builds a horizontal alignment from a fixed-column text file in which each geometry element takes
 * two consecutive lines. The constructor reads the line pairs, parses both lines with ReadTitLine
 * and, depending on which radii and which parameter are zero, appends a straight, an arc (split
 * into pieces when LongArcSplitter says so) or a spiral to the profile view's alignment. Each
 * appended element is also written as text to the static strb. Problems are collected as messages
 * in the error list instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Brimeto.Vce.Data.KOF
{
    public class TitReader
    {
        /// <summary>
        /// Forces "." as the decimal separator so parsing does not depend on the current culture.
        /// </summary>
        static NumberFormatInfo nfi = new NumberFormatInfo() { NumberDecimalSeparator = "." };

        private string _fileName;
        internal string Filename { get { return _fileName; } }
        private List<string> _warnings;
        private List<string> _errors;
        private List<PointContainer> _basecurve;
        private List<PointContainer> _centersline;
        /// <summary>
        /// Counts lines consumed so far, in steps of two, and is used to number error messages.
        /// </summary>
        private int _currentline;
        internal int CurrentLine { get { return _currentline; } }

        /// <summary>
        /// The alignment of profileView is modified in place; a missing file only records an error
        /// and leaves it untouched.
        /// </summary>
        public TitReader(string fileName, Alignment.ProfileView profileView)
        {
            _warnings = new List<string>();
            _errors = new List<string>();
            _basecurve = new List<PointContainer>();
            _centersline = new List<PointContainer>();

            if (!File.Exists(fileName))
            {
                _errors.Add(StringTable.FileDoesNotExist);
                return;
            }
            _fileName = fileName;

            StreamReader sr = new StreamReader(fileName);

            FileInfo fi = new FileInfo(fileName);
            // Strips the extension for the alignment name, e.g. "road.tit" becomes "road".
            string name = fi.Name.Replace(fi.Extension, "");

            Alignment.HorizontalAlignment horAlign = profileView.HorizontalAlignment;
            horAlign.Color = System.Drawing.Color.LightYellow;
            horAlign.Name = name;

            double value;
            double startStation;
            double startRadius;
            double endRadius;
            double parameter;
            double startY;
            double startX;
            double endY;
            double endX;
            double endStation;

            string line1 = sr.ReadLine();
            string line2 = sr.ReadLine();
            // strb is static, so resetting it here discards the text from any earlier reader.
            strb = "";
            // Reading stops at the first pair where either line is missing or empty, so an odd
            // trailing line is ignored.
            while (!String.IsNullOrEmpty(line1) && !String.IsNullOrEmpty(line2))
            {
                _currentline += 2;
                try
                {
                    // The first line of a pair gives station, start radius, end radius and
                    // parameter; the second gives start and end coordinates and end station, with
                    // Y read before X.
                    ReadTitLine(line1, out value, out startStation, out startRadius, out endRadius, out parameter);
                    ReadTitLine(line2, out startY, out startX, out endY, out endX, out endStation);

                    // _currentline is 2 only during the first pair, so only the first element sets
                    // the reference point and station.
                    bool isRfirst = _currentline == 2;

                    if (isRfirst)
                    {
                        horAlign.ReferenceLocation = new Geometry.Point3D(startX, startY);
                        horAlign.ReferenceStation = startStation;
                        strb += string.Format("{0} - {1}\n", startX.ToString(), startY.ToString());
                        strb += string.Format("{0}\n", startStation.ToString());
                    }

                    Geometry.Point3D puntC = new Geometry.Point3D(startX, startY, 0);
                    Geometry.Point3D puntR = new Geometry.Point3D(endX, endY, 0);

                    // The chord from start to end point supplies both the straight's azimuth and
                    // the chord length used by arcs.
                    Geometry.Vector3D vector = new Geometry.Vector3D(ref puntC, ref puntR);
                    Alignment.Parameters.Distance distance = new Alignment.Parameters.Distance(vector.Length2D);
                    double azimuth = vector.Azimuth;

                    // Both radii zero means a straight; a nonzero start radius with zero parameter
                    // means an arc; a nonzero parameter with any nonzero radius means a spiral;
                    // anything else is rejected.
                    if (startRadius == 0 && endRadius == 0)
                    {
                        horAlign.AppendLine(Alignment.Parameters.Bearing.FromNorthAzimuth(azimuth), distance);
                        strb += string.Format("{0} - {1}\n", azimuth, distance.Value);
                    }
                    else if (startRadius != 0 && parameter == 0)
                    {
                        // Each split point becomes the start of the next sub-arc, and the last
                        // piece runs from the final split point to the original end point.
                        LongArcSplitter splitter = new LongArcSplitter(startStation, endStation, puntC, puntR, startRadius);
                        if (splitter.IsLongArc)
                        {
                            Geometry.Point3D[] points = splitter.SplitCurvePoints();
                            for (int i = 0; i < points.Length; i++)
                            {
                                Geometry.Point3D point = points[i];
                                Geometry.Point3D p = new Geometry.Point3D(point.X, point.Y);
                                vector = new Geometry.Vector3D(ref puntC, ref p);
                                distance = new Alignment.Parameters.Distance(vector.Length2D);
                                AppendArcSegment(startRadius, puntC, p, distance, horAlign);
                                puntC = p;
                            }
                            vector = new Geometry.Vector3D(ref puntC, ref puntR);
                            distance = new Alignment.Parameters.Distance(vector.Length2D);
                            AppendArcSegment(startRadius, puntC, puntR, distance, horAlign);
                        }
                        else
                        {
                            AppendArcSegment(startRadius, puntC, puntR, distance, horAlign);
                        }
                    }
                    else if (parameter != 0 && (startRadius != 0 || endRadius != 0))
                    {
                        AppendSpiralSegment(startRadius, endRadius, parameter, startStation, endStation, puntC, puntR, horAlign);
                    }
                    else
                    {
                        // Caught by the general handler below, so it is reported as an unhandled
                        // line.
                        throw new Exception(StringTable.InvalidData);
                    }
                }
                catch (FormatException)
                {
                    AddError(String.Format(StringTable.NumberCouldNotBeConvertedCorrectly, _currentline));
                    return;
                }
                catch
                {
                    AddError(String.Format(StringTable.LineWasNotHandledCorrectly, _currentline));
                    return;
                }

                line1 = sr.ReadLine();
                line2 = sr.ReadLine();
            }
        }

        /// <summary>
        /// Each value is a 13-character field starting at column 1, 18, 35, 52 or 69, so a line
        /// shorter than 82 characters makes Substring throw, and a field that fails to parse leaves
        /// its value at 0 without an error.
        /// </summary>
        internal static void ReadTitLine(string str, out double C, out double D, out double R, out double O, out double E)
        {
            double.TryParse(str.Substring(1, 13), NumberStyles.Float, nfi, out C);

            double.TryParse(str.Substring(35, 13), NumberStyles.Float, nfi, out D);
            double.TryParse(str.Substring(69, 13), NumberStyles.Float, nfi, out O);
            double.TryParse(str.Substring(52, 13), NumberStyles.Float, nfi, out R);
            double.TryParse(str.Substring(18, 13), NumberStyles.Float, nfi, out E);
        }

        internal string[] WarningMessages { get { return _warnings.ToArray(); } }
        private void AddWarning(string message)
        {
            _warnings.Add(message);
        }

        internal string[] ErrorMessages { get { return _errors.ToArray(); } }
        private void AddError(string message)
        {
            _errors.Add(message);
        }

        /// <summary>
        /// Text log of every appended element, one line per element, shared by all instances.
        /// </summary>
        public static string strb = "";
        /// <summary>
        /// asR is signed: its magnitude is the radius and its sign chooses the turn direction.
        /// </summary>
        private static void AppendArcSegment(double asR, Geometry.Point3D startPoint, Geometry.Point3D endPoint, Alignment.Parameters.Distance chord, Alignment.HorizontalAlignment alignment)
        {
            double az;
            Alignment.Parameters.ArcDelta arcDelta;
            Alignment.Parameters.Direction direction = Alignment.Parameters.Direction.ccw;
            Alignment.Parameters.ArcRadius arcRadius;
            Alignment.Parameters.Bearing bBears;

            double R = Math.Abs(asR);

            // Half the central angle from chord and radius, e.g. chord 10 and R 10 give asin(0.5)
            // ≈ 0.5236, so the delta is about 1.0472; a chord longer than 2R makes Asin return
            // NaN.
            az = Math.Asin(chord.Value / 2 / R);
            arcDelta = new Alignment.Parameters.ArcDelta(az * 2);
            arcRadius = new Alignment.Parameters.ArcRadius(R);
            // The chord direction, rotated by the half angle below, gives the arc's starting
            // tangent.
            bBears = Alignment.Parameters.Bearing.FromNorthAzimuth(Geometry.Line2D.Direction(startPoint, endPoint));

            // A positive radius turns clockwise and adds the half angle to the chord's Cartesian
            // angle, while a negative radius stays counterclockwise and subtracts it.
            if (asR > 0)
            {
                bBears = new Alignment.Parameters.Bearing(bBears.CartesianAngle + az);
                direction = Alignment.Parameters.Direction.cw;
            }
            else
            {
                bBears = new Alignment.Parameters.Bearing(bBears.CartesianAngle - az);
            }

            alignment.AppendArc(bBears, arcRadius, arcDelta, direction);
            strb += string.Format("{0} - {1} - {2} - {3}\n", bBears.Value, arcRadius.Value, arcDelta.Value, direction.ToString());
        }

        private static void AppendSpiralSegment(double startRadius, double endRadius, double spiralParameter, double startStation, double endStation, Geometry.Point3D startPoint, Geometry.Point3D endPoint, Alignment.HorizontalAlignment alignment)
        {
            double nvtsp;
            double rs;
            double rc;
            double ls;
            double lb;
            double lc;
            double ltan;
            Alignment.Parameters.Direction rotation;
            double nvtsm;
            Alignment.Parameters.Bearing start;

            // The signed start radius and the raw end radius both go to AlignmentCalculator, which
            // derives the rotation and the start bearing from them.
            double type = startRadius;
            ls = endRadius;
            rc = Math.Abs(startRadius);
            rs = Math.Abs(endRadius);
            lc = spiralParameter;
            ltan = startStation;
            // Spiral length is the station difference, e.g. stations 100 and 160 give 60.
            lb = endStation - ltan;
            rotation = AlignmentCalculator.GetDirection(type, ls);
            AlignmentCalculator.ClothoidStartEndBearing(startPoint, endPoint, type, ls, lc, out nvtsm, out nvtsp);
            start = Alignment.Parameters.Bearing.FromNorthAzimuth(nvtsm);

            // A zero radius is replaced by 20 before AppendSpiral, so neither radius passed to it
            // is ever zero.
            if (rc == 0)
            {
                rc = 20;
            }

            if (rs == 0)
            {
                rs = 20;
            }

            alignment.AppendSpiral(start, (Alignment.Parameters.Distance)lb, (Alignment.Parameters.ArcRadius)rc,
                (Alignment.Parameters.ArcRadius)rs, rotation);

            strb += string.Format("{0} - {1} - {2} - {3} - {4}\n", start.Value, lb.ToString(), rc.ToString(), rs.ToString(),
                rotation.ToString());
        }
    }
}
