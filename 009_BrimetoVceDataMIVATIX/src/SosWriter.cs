/*
 * Writes the current selection to a SOSI text file in the 949 code page. It writes a header with
 * the bounding box from CalcMinXYmaxXY, then one numbered group per exported point or linestring,
 * built from WriteProperties, WritePilarCoord and WriteArcCoord, and ends with ".SLUTT". A single
 * counter numbers the groups. LastPoint carries the last written position from one element to the
 * next, and it becomes the start of the next arc. Entities that cannot be exported are not
 * written; instead a warning is added to warningmessages once, with repeats skipped.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Brimeto.Vce.Core.Components;
using Brimeto.Sdk.Interfaces;

namespace Brimeto.Vce.Data.MIVATIX
{
    public class SosWriter
    {
        /// <summary>
        /// Warnings are added only if the same text is not already present. The list is never
        /// cleared here, so it keeps growing across WriteFile calls on the same instance.
        /// </summary>
        public List<string> warningmessages = new List<string>();

        /// <summary>
        /// Opens fileName for overwrite and streams the whole export in one pass over
        /// inputData.Selection. The finally block closes the writer even if writing throws.
        /// </summary>
        public void WriteFile(Project project, Brimeto.Vce.Data.Interfaces.IExportInputData inputData, string fileName)
        {
            // Running group number for "..PUNKT/..KURVE/..FLATE n" headers. It starts at 1 and is
            // advanced after each WriteProperties call made from this method.
            int kofpunktteller = 1;
            string ns = null, ew = null;
            string FeatureName = "";

            double MinX, MaxX, MinY, MaxY, StartY, startx;
            // Shared across all features. WritePilarCoord and WriteArcCoord return the position
            // they wrote, and that value becomes the start point of the next arc.
            Brimeto.Vce.Geometry.Point3D LastPoint = new Brimeto.Vce.Geometry.Point3D();

            Brimeto.Vce.Features.FeatureSettings featureSettings = (Brimeto.Vce.Features.FeatureSettings)project[24];

            StreamWriter fs = null;
            try
            {
                // Code page encodings such as 949 are not built into .NET Core, so the provider
                // must be registered before GetEncoding.
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                Encoding code = Encoding.GetEncoding(949); //ASNI - Korea

                fs = new StreamWriter(fileName, false, code);
                fs.WriteLine(".HODE");
                fs.WriteLine(".SOSI-VERSJON 4.0");
                fs.WriteLine(".SOSI-NIVÅ 4");

                bool noselection;
                // The area lines need a bounding box with nonzero width and height. Otherwise
                // empty ".MIN-NØ"/".MAKS-NØ" lines are written.
                if (!CalcMinXYmaxXY(inputData, out MinX, out MaxX, out MinY, out MaxY))
                {
                    noselection = true;
                }
                else
                {
                    noselection = false;
                }

                if (noselection == false)
                {
                    // Bounds are written north before east and rounded to whole ground units.
                    // Unlike the coordinates, they are not divided by 0.01.
                    startx = Math.Round(MinX, 0);
                    ew = startx.ToString();
                    StartY = Math.Round(MinY, 0);
                    ns = StartY.ToString();
                    fs.WriteLine(".OMRÅDE");
                    fs.WriteLine(".MIN-NØ " + ns + " " + ew);

                    startx = Math.Round(MaxX, 0);
                    ew = startx.ToString();
                    StartY = Math.Round(MaxY, 0);
                    ns = StartY.ToString();
                    fs.WriteLine(".MAKS-NØ " + ns + " " + ew);
                }
                else
                {
                    fs.WriteLine(".OMRÅDE");
                    fs.WriteLine(".MIN-NØ ");
                    fs.WriteLine(".MAKS-NØ ");
                }
                fs.WriteLine(".ENHET 0.01");
                fs.WriteLine(".KOORDSYS 22");

                //---------------------------//
                //        Point(Single)       //
                //---------------------------//
                foreach (var s in inputData.Selection)
                {
                    // A point is exported only if it hosts a feature. Otherwise a warning naming
                    // its anchor is recorded.
                    if (s is Brimeto.Vce.Coordinates.Point)
                    {
                        if ((s is Brimeto.Sdk.Interfaces.IFeatureHost) && ((IFeatureHost)s).IsHosting)
                        {
                            IFeature sosfeature = ((IFeatureHost)s).Provide();
                            WriteProperties(fs, sosfeature, ".PUNKT", kofpunktteller);
                            kofpunktteller = kofpunktteller + 1;

                            Brimeto.Vce.Geometry.Point3D position = (s as Brimeto.Vce.Coordinates.Point).Position;
                            // Node 0 makes WritePilarCoord write the "....NØ"/"....NØH" line
                            // before the coordinate.
                            LastPoint = WritePilarCoord(fs, position, 0);
                        }
                        else
                        {
                            FeatureName = (s as Brimeto.Vce.Coordinates.Point).AnchorName;
                            string j2 = "Feature kan ikke eksporteres:" + FeatureName + ". Tilhører " + StrongTypedStringTable.FeatureNameIsNotInList;
                            if (!warningmessages.Contains(j2))
                            {
                                warningmessages.Add(j2);
                            }
                        }
                    }
                    //---------------------------//
                    //         Breakline          //
                    //---------------------------//
                    else if (s is Vce.Data.Construction.Breakline)
                    {
                        // Breaklines are never written. They only produce a warning, although
                        // CalcMinXYmaxXY still includes their vertices in the bounds.
                        FeatureName = ((s as Vce.Data.Construction.Breakline) as Brimeto.Vce.ForeignCad.LinearEntity2).Name;
                        string j2 = "Feature kan ikke eksporteres:" + FeatureName + ". Tilhører " + StrongTypedStringTable.FeatureNameIsNotInList;
                        if (!warningmessages.Contains(j2))
                        {
                            warningmessages.Add(j2);
                        }
                    }
                    else if (s is Brimeto.Vce.Alignment.Linestring.Linestring)
                    {
                        //---------------------------//
                        //           Polyline        //
                        //---------------------------//
                        if ((s is Brimeto.Sdk.Interfaces.IFeatureHost) && ((IFeatureHost)s).IsHosting)
                        {
                            IFeature sosfeature = ((IFeatureHost)s).Provide();
                            Brimeto.Vce.Alignment.Linestring.Linestring f = s as Brimeto.Vce.Alignment.Linestring.Linestring;
                            FeatureName = f.AnchorName;
                            string s1 = ".FLATE";
                            // The group kind defaults to ".FLATE" and becomes ".KURVE" only when
                            // the hosted feature's geometry type is Curve.
                            if (sosfeature.GeometryType == Brimeto.Sdk.Geometry.SdkGeometryType.Curve)
                            {
                                s1 = ".KURVE";
                            }
                            Brimeto.Vce.Geometry.Point3D firstPoint = new Brimeto.Vce.Geometry.Point3D(); ;

                            WriteProperties(fs, sosfeature, s1, kofpunktteller);
                            kofpunktteller = kofpunktteller + 1;
                            // startPoint is the node index handed to WritePilarCoord, where 0
                            // means "write the header line first". counter marks the first element
                            // so its position can be kept for later.
                            int startPoint = 0; int counter = 0;
                            string LastElement = "";
                            foreach (Brimeto.Vce.Alignment.Linestring.IElement element in f.GetElements())
                            {
                                counter = counter + 1;
                                Brimeto.Vce.Geometry.Point3D p1 = element.GetPosition();
                                if (counter == 1)
                                { firstPoint = new Brimeto.Vce.Geometry.Point3D(p1); }
                                if (element is Brimeto.Vce.Alignment.Linestring.IStraightElement)
                                {
                                    // A straight element after an arc starts a new group. Example:
                                    // after an arc, startPoint is 0. A new header is written, then
                                    // the arc's end is written with node 0, which emits "....NØ".
                                    // startPoint becomes 1, so p1 is written without a header, and
                                    // the loop end raises startPoint to 2.
                                    if (LastElement == "IArcSegment")
                                    {
                                        WriteProperties(fs, sosfeature, s1, kofpunktteller);
                                        kofpunktteller = kofpunktteller + 1;
                                        WritePilarCoord(fs, LastPoint, startPoint);
                                        startPoint = startPoint + 1;
                                    }
                                    LastPoint = WritePilarCoord(fs, p1, startPoint);
                                    LastElement = "IStraightElement";
                                }
                                else if (element is Brimeto.Vce.Alignment.Linestring.IArcSegment)
                                {
                                    Brimeto.Vce.Alignment.Linestring.IArcSegment curve = element as Brimeto.Vce.Alignment.Linestring.IArcSegment;
                                    // The arc is written as its own "..KURVE" group, starting at
                                    // LastPoint and ending at p1. It uses the current counter
                                    // value, which is not advanced here.
                                    LastPoint = WriteArcCoord(fs, sosfeature, ".FLATE", p1, LastPoint, curve, kofpunktteller);
                                    LastElement = "IArcSegment";
                                    // Set to -1 so the increment at the end of the loop brings it
                                    // back to 0 for the next element.
                                    startPoint = -1;
                                }
                                startPoint = startPoint + 1;
                            }
                            // For ".KURVE" groups, the first element's position is written again
                            // after all elements, so the last coordinate equals the first.
                            if (s1 == ".KURVE")
                            {
                                LastPoint = WritePilarCoord(fs, firstPoint, startPoint);
                            }
                        }
                        else
                        {
                            FeatureName = (s as Brimeto.Vce.Alignment.Linestring.Linestring).AnchorName;
                            string j2 = "Feature kan ikke eksporteres:" + FeatureName + ". Tilhører " + StrongTypedStringTable.FeatureNameIsNotInList;
                            if (!warningmessages.Contains(j2))
                            {
                                warningmessages.Add(j2);
                            }
                        }
                    }
                    else
                    {
                        // Unsupported entities are reported by their runtime type name, which
                        // gives one warning per type because of the duplicate check.
                        string j2 = s.GetType() + "-" + StrongTypedStringTable.EntityIsNotSupportedInExporter;
                        if (!warningmessages.Contains(j2))
                        {
                            warningmessages.Add(j2);
                        }
                    }
                }//foreach

                // The counter still being 1 means WriteProperties was never called from here, so
                // no group was written.
                if (kofpunktteller < 2)
                {
                    string j2 = StrongTypedStringTable.NoEntitiesAreExported + ". " + fileName + "-" + "";
                    if (!warningmessages.Contains(j2))
                    {
                        warningmessages.Add(j2);
                    }
                }

                fs.WriteLine(".SLUTT");
            }
            finally
            {
                if (fs != null) fs.Close();
            }
        }

        //Find min and max x-y coordinate
        private bool CalcMinXYmaxXY(Brimeto.Vce.Data.Interfaces.IExportInputData inputData, out double MinX, out double MaxX, out double MinY, out double MaxY)
        {
            // Min values start at int.MaxValue and max values at 0. An empty selection therefore
            // leaves MinX greater than MaxX, and the method returns false.
            MinX = int.MaxValue; MaxX = 0; MinY = int.MaxValue; MaxY = 0;
            foreach (var s in inputData.Selection)
            {
                // Only Points, using their AnchorPoint, and Breaklines, using every vertex, affect
                // the bounds. Linestrings and other types are not included.
                if (s is Brimeto.Vce.Coordinates.Point)
                {
                    var point = s as Brimeto.Vce.Coordinates.Point;
                    if (point.AnchorPoint.X > MaxX) MaxX = point.AnchorPoint.X;
                    if (point.AnchorPoint.Y > MaxY) MaxY = point.AnchorPoint.Y;
                    if (point.AnchorPoint.X < MinX) MinX = point.AnchorPoint.X;
                    if (point.AnchorPoint.Y < MinY) MinY = point.AnchorPoint.Y;
                }
                else if (s is Brimeto.Vce.Data.Construction.Breakline)
                {
                    var bl = s as Brimeto.Vce.Data.Construction.Breakline;
                    for (int i = 0; i < bl.VertexCount; i = i + 1)
                    {
                        Brimeto.Vce.Geometry.Point3D point = bl[i];
                        if (point.X > MaxX) MaxX = point.X;
                        if (point.Y > MaxY) MaxY = point.Y;
                        if (point.X < MinX) MinX = point.X;
                        if (point.Y < MinY) MinY = point.Y;
                    }
                }
            }

            // True only when both extents are strictly positive. A single point, or points sharing
            // one X or Y value, returns false.
            if ((MaxX > MinX) && (MaxY > MinY))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Writes a group header, then the TYPE line, the attribute lines, the KODE line and the
        /// TRANSPAR line for sosFeature. Any exception, for example from a failed cast, is
        /// swallowed. Lines written before the exception stay in the file, and the method returns
        /// true in every case.
        /// </summary>
        private bool WriteProperties(StreamWriter fs, IFeature sosFeature, string SOSFeatureop, int point)
        {
            try
            {
                // Only ".PUNKT", ".KURVE" and ".FLATE" produce a header line. Any other value
                // skips straight to the TYPE line.
                if (SOSFeatureop == ".PUNKT")
                {
                    fs.WriteLine("..PUNKT " + point.ToString() + " .INNL");
                }
                else if (SOSFeatureop == ".KURVE")
                {
                    fs.WriteLine("..KURVE " + point.ToString() + " .INNL");
                }
                else if (SOSFeatureop == ".FLATE")
                {
                    fs.WriteLine("..FLATE " + point.ToString() + " .INNL");
                }

                fs.WriteLine("...TYPE " + ((Vce.Interfaces.FeatureDefinitions.IDefinitionBase)((Vce.Interfaces.FeatureCoding.IAttributeContainer)sosFeature).Definition).Name);

                if (((Vce.Interfaces.FeatureCoding.IAttributeContainer)sosFeature).Attributes != null)
                {
                    // Only attributes whose value is non-null are written, as "....NAME value"
                    // with the name upper-cased.
                    foreach (IAttributeBase att in ((Vce.Interfaces.FeatureCoding.IAttributeContainer)sosFeature).Attributes)
                    {
                        if (att.GetValue() != null)
                        {
                            fs.WriteLine("...." + att.Name.ToUpper() + " " + (att.GetValue()).ToString());
                        }
                    }
                }

                // The KODE line repeats the group kind before the definition's code, for example
                // "...KODE .PUNKT: " followed by the code.
                fs.WriteLine("...KODE " + SOSFeatureop + ": " + ((Vce.Interfaces.FeatureDefinitions.IFeatureCodeDefinition)((Vce.Interfaces.FeatureCoding.IAttributeContainer)sosFeature).Definition).Code);
                fs.WriteLine("...TRANSPAR." + ((Vce.Interfaces.FeatureCoding.IAttributeContainer)sosFeature).Definition.Category);

            }
            catch
            {
                // Ignore
            }
            return true;
        }

        //Pillar coordinates
        private Brimeto.Vce.Geometry.Point3D WritePilarCoord(StreamWriter fs, Brimeto.Vce.Geometry.Point3D Point, int node)
        {
            // Coordinates are divided by 0.01 to match the ".ENHET 0.01" header and rounded to
            // integers. For example, X = 1234.567 gives 123456.7, which is written as 123457.
            double e = Math.Round(Point.X / 0.01, 0);
            double n = Math.Round(Point.Y / 0.01, 0);
            double z = Math.Round(Point.Z / 0.01, 0);

            string ns = n.ToString();
            string ew = e.ToString();
            string zvalue = z.ToString();

            bool hasHeight = true;
            // Height is left out when the point reports Is2D. In that case the "....NØ" form is
            // used with two values instead of three.
            if ((zvalue == "") || (zvalue == ""))
            {
                hasHeight = false;
            }
            else if (Point.Is2D)
            {
                hasHeight = false;
            }

            if (hasHeight)
            {
                if (node == 0)
                { fs.WriteLine("....NØH"); }
                fs.WriteLine(ns + " " + ew + " " + zvalue);
            }
            else
            {
                if (node == 0)
                { fs.WriteLine("....NØ"); }
                fs.WriteLine(ns + " " + ew);
            }

            // Returns the input point so callers can keep it as LastPoint.
            return Point;
        }

        //Write Arc curve
        private Brimeto.Vce.Geometry.Point3D WriteArcCoord(StreamWriter fs, IFeature sosFeature, string SOSFeatureop, Brimeto.Vce.Geometry.Point3D endPoint, Brimeto.Vce.Geometry.Point3D startPoint, Brimeto.Vce.Alignment.Linestring.IArcSegment arc, int point)
        {
            // Writes a self-contained "..KURVE" group with TYPE and KODE lines, followed by three
            // coordinates: the arc start, a computed point from CalculateCircleMiddlePoint, and
            // the arc end. All coordinates are scaled by 0.01 as in WritePilarCoord.
            double radius = arc.Radius;
            Brimeto.Vce.Alignment.Parameters.Direction leftRight = arc.LeftRight;
            Brimeto.Vce.Alignment.Linestring.ArcLargeSmall largeSmall = arc.LargeSmall;

            Vce.Interfaces.FeatureCoding.IAttributeContainer container = (Vce.Interfaces.FeatureCoding.IAttributeContainer)sosFeature;
            string name = ((Vce.Interfaces.FeatureDefinitions.IDefinitionBase)container.Definition).Name;
            string code = ((Vce.Interfaces.FeatureDefinitions.IFeatureCodeDefinition)container.Definition).Code;

            fs.WriteLine("..KURVE " + point.ToString() + " .INNL");
            fs.WriteLine("...TYPE " + name);
            // The KODE line is built from the SOSFeatureop argument with a space, not a colon, so
            // ".FLATE" from the caller appears here.
            fs.WriteLine("...KODE " + SOSFeatureop + " " + code);

            Brimeto.Vce.Geometry.Point3D northeast = CalculateCircleMiddlePoint(startPoint, endPoint, radius, leftRight, largeSmall);

            double ns = Math.Round(startPoint.Y / 0.01, 0);
            double ew = Math.Round(startPoint.X / 0.01, 0);
            double z = Math.Round(startPoint.Z / 0.01, 0);

            double ns1 = Math.Round(northeast.Y / 0.01, 0);
            double ew1 = Math.Round(northeast.X / 0.01, 0);
            double z1 = Math.Round(northeast.Z / 0.01, 0);

            double ns2 = Math.Round(endPoint.Y / 0.01, 0);
            double ew2 = Math.Round(endPoint.X / 0.01, 0);
            double z2 = Math.Round(endPoint.Z / 0.01, 0);

            string northsouth = ns.ToString();
            string eaststwest = ew.ToString();
            string zvalue = z.ToString();

            string northsouth1 = ns1.ToString();
            string eaststwest1 = ew1.ToString();
            string zvalue1 = z1.ToString();

            string northsouth2 = ns2.ToString();
            string eaststwest2 = ew2.ToString();
            string zvalue2 = z2.ToString();

            bool j = true;

            // Whether heights are written for all three points is decided by endPoint.Is2D alone.
            // The "....NØH2" or "....NØ2" line must precede the three coordinate lines.
            if ((zvalue == "") || (zvalue == ""))
            {
                j = false;
            }
            else if (endPoint.Is2D)
            {
                j = false;
            }

            if (j == true)
            {
                fs.WriteLine("....NØH2");
            }
            else
            {
                fs.WriteLine("....NØ2");
            }

            if (j == true)
            {
                fs.WriteLine(northsouth + " " + eaststwest + " " + zvalue);
                fs.WriteLine(northsouth1 + " " + eaststwest1 + " " + zvalue1);
                fs.WriteLine(northsouth2 + " " + eaststwest2 + " " + zvalue2);
            }
            else
            {
                fs.WriteLine(northsouth + " " + eaststwest);
                fs.WriteLine(northsouth1 + " " + eaststwest1);
                fs.WriteLine(northsouth2 + " " + eaststwest2);
            }

            // Returning endPoint lets the caller continue the linestring from the arc's end.
            return endPoint;
        }

        private Brimeto.Vce.Geometry.Point3D CalculateCircleMiddlePoint(Brimeto.Vce.Geometry.Point3D start, Brimeto.Vce.Geometry.Point3D finish, double radius, Brimeto.Vce.Alignment.Parameters.Direction leftRight, Brimeto.Vce.Alignment.Linestring.ArcLargeSmall largeSmall)
        {
            // The result starts as a copy of finish, so its Z comes from the end point, and only X
            // and Y are replaced below.
            Brimeto.Vce.Geometry.Point3D z = new Brimeto.Vce.Geometry.Point3D(finish);//Create z arg

            const double epsilon = 0.0001;
            double d2;

            // A Left direction is passed to CalculateCircleCenter as a negative radius, which
            // selects the center on the other side of the chord.
            if (leftRight == Brimeto.Vce.Alignment.Parameters.Direction.Left) { radius = -Math.Abs(radius); }

            Brimeto.Vce.Geometry.Point3D midPoint = AlignmentCalculator.CalculateCircleCenter(start, finish, radius);

            double pointToVor;
            Brimeto.Vce.Geometry.Side side;
            // pointToVor and side are outputs of Distance2ToPoint for the center relative to the
            // start–finish line. Only pointToVor is used below.
            Brimeto.Vce.Geometry.Line2D.Distance2ToPoint(ref start, ref finish, ref midPoint, out pointToVor, out side, epsilon);

            // v2 is the angle of the vector from the center to the chord's midpoint. The arguments
            // are passed as (dx, dy), which matches X using Sin and Y using Cos below.
            double v2 = AlignmentCalculator.Atan2PI(0.5 * (start.X + finish.X) - midPoint.X, 0.5 * (start.Y + finish.Y) - midPoint.Y);

            //Calculate maximum distance
            if (largeSmall == Brimeto.Vce.Alignment.Linestring.ArcLargeSmall.Auto)
            {
                // In Auto mode, the distance from the center is |radius| plus twice the square
                // root of pointToVor. Otherwise it is exactly |radius|, which puts the point on
                // the circle in the chord-midpoint direction.
                d2 = Math.Abs(radius) + (2.0 * Math.Sqrt(pointToVor));
            }
            else
            {
                d2 = Math.Abs(radius);
            }

            //Adjust y and x coordinate
            z.Y = midPoint.Y + Math.Abs(d2) * Math.Cos(v2);
            z.X = midPoint.X + Math.Abs(d2) * Math.Sin(v2);

            return z;
        }

        /// <summary>
        /// Plain holder for three feature strings, with no behaviour.
        /// </summary>
        public class SosiFeature
        {
            public string FeatureCode { get; set; }
            public string Name { get; set; }
            public string Code { get; set; }
        }
    }
}
