/*
 * Parses a comma-separated survey text file into groups of coordinate points and then turns those
 * groups into project points, linestrings and breaklines. The constructor reads the whole file
 * once, and the parsed groups are kept in lists that the array properties return as copies.
 * ReadFile walks the lines with a one-line lookahead: the first field of the next line becomes the
 * tag that drives the following iteration. A "?*" tag outside a line section opens a point group,
 * and "?ß" opens a line section in which "*", "?*", "$", "?" and "!" name, open, fill and nest
 * containers. AddPointdata and AddBreaklines read the stored groups, so they only produce objects
 * after a successful construction; parse problems are collected as warnings rather than thrown.
 */
namespace Brimeto.Vce.Data.MIVATIX
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Brimeto.Vce.ForeignCad;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Data.RawData;
    using System.Drawing;
    using Brimeto.Vce.Alignment.Parameters;
    using Brimeto.Sdk.UserInterfaces;
    using Brimeto.Vce.Alignment.Linestring;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Alignment;
    using Brimeto.Vce.Coordinates;
    using Brimeto.Vce.Data.Construction;
    using Brimeto.Vce.Interfaces;

    /// <summary>
    /// Holds one file's parse results: point groups, line groups, warnings and errors, all filled
    /// during construction.
    /// </summary>
    public class GeoReader
    {
        /// <summary>
        /// A missing file records an error and leaves Filename null with no groups, so later calls
        /// to AddPointdata and AddBreaklines add nothing.
        /// </summary>
        public GeoReader(String fileName)
        {
            if (!System.IO.File.Exists(fileName))
            {
                this.sErrorMessages.Add(StrongTypedStringTable.FileDoesNotExist);
                return;
            }
            msFileName = fileName;
            this.ReadFile(fileName);
        }

        /// <summary>
        /// Runs a small state machine over the lines: either no section, a point section
        /// (bDoDuplicatePoint) or a line section (bDoDuplicateHeight), with iLevel tracking "?"/"!"
        /// nesting inside the section.
        /// </summary>
        private void ReadFile(String fileName)
        {
            String sLineName = "";
            String sFromPoint = "";
            // Tag of the line being processed, taken from the first comma field of the line read
            // at the end of the previous iteration.
            String sHeight = "";
            Boolean bDoDuplicatePoint = false;
            Boolean bDoDuplicateHeight = false;
            // One-based number of the line being processed; it is used only in warning texts.
            Int32 iIndexPoint = 0;
            // Nesting depth. A point group is stored when the depth falls back to 0, and a line
            // group is stored when it falls back to 1.
            Int32 iLevel = 0;
            // Running counter for naming unnamed points. CreateKofPoint returns the updated value,
            // and a new section resets it to 0.
            Int32 iDecoding = 0;
            Int32 iIndexLineElement = 0;
            Int32 iPointCount;
            Double dValueAfter;
            String sPointError;
            System.IO.StreamReader sr;
            String sLine;
            Double dHeight;
            PointContainer item;
            System.IO.FileInfo objFileInfo = null;
            String errorMessage = "";

            if (System.IO.File.Exists(fileName))
            {
                objFileInfo = new System.IO.FileInfo(fileName);

                sr = new System.IO.StreamReader(fileName);
                sLine = sr.ReadLine();
                iIndexPoint += 1;

                // Holds the '@' value read from the previous point of a line section; it is handed
                // to the next point and decides whether that point becomes an arc.
                dHeight = 0.0;
                // Because the tag starts empty, the first line matches no tag and is only stepped
                // past.
                sHeight = "";
                item = null;

                // Reading stops at end of file or at the first empty line, so nothing after a
                // blank line is parsed.
                while ((sLine != null) && (sLine != ""))
                {
                    try
                    {
                        if (bDoDuplicateHeight == true)
                        {
                            // A "*" header names the next line group from field 1 and takes field
                            // 3 as the predecessor name for its points. A header without commas
                            // gets a running number as its name.
                            if (sHeight == "*")
                            {
                                String[] arPoint1 = sLine.Split(',');

                                if (arPoint1.Length > 1)
                                {
                                    sLineName = arPoint1[1];
                                    if (arPoint1.Length > 3) sFromPoint = arPoint1[3];
                                }
                                else
                                {
                                    iIndexLineElement += 1;
                                    sLineName = iIndexLineElement.ToString();
                                }
                            }

                            if (sHeight == "$")
                            {
                                // The previous point's '@' value goes in as dHeight. For example,
                                // "$,A,x*1*2,,,@,25" stores 25, so the next "$" line becomes an
                                // arc carrying 25.
                                KofPoint p = GeoReader.CreateKofPoint(sLine, dHeight, sFromPoint, iDecoding, out iPointCount, out dValueAfter, out sPointError);

                                if (sPointError != "")
                                {
                                    String sLineWasNotHandledCorrectly = String.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, iIndexPoint);
                                    String sMessage = StrongTypedStringTable.LinePrefix + objFileInfo.Name.ToLower() + StrongTypedStringTable.LineGroupWasNotHandledCorrectlySuffix + sLineName + StrongTypedStringTable.LineWasNotHandledCorrectlySuffix + sLineWasNotHandledCorrectly;

                                    sPointError = sMessage;
                                    this.AddWarningMessage(sPointError);
                                }

                                if (p != null)
                                {
                                    // dHeight and the counter are taken over only for a parsed
                                    // point, so a failed line does not break the chain between its
                                    // neighbours.
                                    dHeight = dValueAfter;
                                    iDecoding = iPointCount;
                                    item.Add(p);
                                }
                            }

                            // Opens the container that later "$" lines fill. The tag is cleared at
                            // the end of this branch, which keeps the outer "?*" check from also
                            // starting a point section.
                            if (sHeight == "?*")
                            {
                                item = new PointContainer();
                                item.Name = sLineName;
                            }

                            if (sHeight == "?")
                            {
                                iLevel += 1;
                            }

                            // The group is stored when the depth returns to 1, one level deeper
                            // than in point sections. The surrounding "?"…"!" pair of the section
                            // then brings the depth to 0 and ends line mode.
                            if (sHeight == "!")
                            {
                                iLevel -= 1;

                                if (iLevel == 1)
                                {
                                    this.sLineGroups.Add(item);
                                }
                            }

                            if (iLevel == 0)
                            {
                                bDoDuplicateHeight = false;
                            }

                            // Clearing the tag stops the "?ß" and "?*" checks below from reacting
                            // to a tag this branch has already handled.
                            sHeight = "";
                        }
                        else
                        {
                            if (bDoDuplicatePoint)
                            {
                                String[] arPoint1 = sLine.Split(',');

                                if (sHeight == "$")
                                {
                                    // Point sections use the overload without an arc value, so
                                    // their points are always plain KofPoint objects.
                                    KofPoint p = GeoReader.CreateKofPoint(sLine, sFromPoint, iDecoding, out iPointCount, out sPointError);

                                    if (sPointError != "")
                                    {
                                        String sLineWasNotHandledCorrectly = String.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, iIndexPoint);
                                        // The warning names the point from field 1 of the line. A
                                        // line with no comma makes this index throw, and the
                                        // general catch below then reports it.
                                        String sMessage = StrongTypedStringTable.LinePrefix + objFileInfo.Name.ToLower() + StrongTypedStringTable.PointWasNotHandledCorrectlySuffix + arPoint1[1] + StrongTypedStringTable.LineWasNotHandledCorrectlySuffix + sLineWasNotHandledCorrectly;

                                        sPointError = sMessage;
                                        this.AddWarningMessage(sPointError);
                                    }

                                    if (p != null)
                                    {
                                        iDecoding = iPointCount;
                                        item.Add(p);
                                    }
                                }
                                else if (sHeight == "?")
                                {
                                    iLevel += 1;
                                }
                                else if (sHeight == "!")
                                {
                                    iLevel -= 1;
                                    if (iLevel == 0)
                                    {
                                        this.sPointGroups.Add(item);
                                    }
                                }

                                // Once the depth reaches 0, point mode ends. The next "?*" starts
                                // a fresh container.
                                if (iLevel == 0)
                                {
                                    bDoDuplicatePoint = false;
                                }

                            }
                        }

                        // Enters line mode and leaves any open point section. Depth and numbering
                        // restart for the new section.
                        if (sHeight == "?ß")
                        {
                            bDoDuplicateHeight = true;
                            bDoDuplicatePoint = false;
                            iLevel = 0;
                            iDecoding = 0;
                        }

                        // Outside a line section, "?*" starts a point section with its own empty
                        // container.
                        if (sHeight == "?*")
                        {
                            if (bDoDuplicateHeight == false)
                            {
                                bDoDuplicatePoint = true;
                                item = new PointContainer();
                                iLevel = 0;
                                iDecoding = 0;
                            }

                        }

                        // Lookahead: the next line and its trimmed first field are fetched here,
                        // and the loop condition and the next iteration act on them.
                        sLine = sr.ReadLine();
                        iIndexPoint += 1;

                        if (sLine != null)
                        {
                            String str = sLine;
                            String[] chArray = str.Split(',');

                            if (chArray.Length > 0)
                            {
                                sHeight = chArray[0].Trim();
                            }
                        }
                    }
                    catch (System.FormatException)
                    {
                        // A failed line is reported with its number. The next line is then read so
                        // the loop moves on instead of retrying the same line.
                        errorMessage = String.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, iIndexPoint);
                        this.AddWarningMessage(StrongTypedStringTable.LinePrefix + objFileInfo.Name.ToLower() + StrongTypedStringTable.LineWasNotHandledCorrectlySuffix + errorMessage);

                        sLine = sr.ReadLine();
                        iIndexPoint += 1;
                        if (sLine != null) sHeight = sLine.Split(',')[0].Trim();
                    }
                    catch (System.Exception)
                    {
                        // Any other failure, such as a "$" line arriving before any container
                        // exists, is reported the same way and skipped.
                        errorMessage = String.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, iIndexPoint);
                        this.AddWarningMessage(StrongTypedStringTable.LinePrefix + objFileInfo.Name.ToLower() + StrongTypedStringTable.LineWasNotHandledCorrectlySuffix + errorMessage);

                        sLine = sr.ReadLine();
                        iIndexPoint += 1;
                        if (sLine != null) sHeight = sLine.Split(',')[0].Trim();
                    }
                }

                // The reader is released only on this path; the constructor never calls ReadFile
                // for a missing file.
                sr.Close();
                sr.Dispose();

                return;
            }

            // This path is reached only if the file disappears between the constructor's check and
            // this one.
            if (fileName != "")
            {
                objFileInfo = new System.IO.FileInfo(fileName);
                errorMessage = String.Format(StrongTypedStringTable.FileDoesNotExist);
                this.AddWarningMessage(StrongTypedStringTable.LinePrefix + objFileInfo.Name.ToLower() + StrongTypedStringTable.LineWasNotHandledCorrectlySuffix + errorMessage);
            }
        }

        /// <summary>
        /// Forces "." as the decimal separator, so coordinates parse the same way under any thread
        /// culture.
        /// </summary>
        private static NumberFormatInfo s_nfi = new NumberFormatInfo() { NumberDecimalSeparator = "." };

        /// <summary>
        /// Expects "tag,name,c*x*y[*z],..." and returns null for shorter lines. For example,
        /// "$,P1,K*100.5*200.25*10" yields Point3D(200.25, 100.5, 10); the part before the first
        /// '*' is ignored.
        /// </summary>
        private static KofPoint CreateKofPoint(String Line, Double dValueBefore, String sNameBefore, Int32 iIndexPointCount, out Int32 iPointCount, out Double dValueAfter, out String sErrorMessage)
        {
            Double y;
            Double x;
            Double vE2 = Double.NaN;

            String[] arPoint;
            String[] arSubPoint;
            String sName;
            sErrorMessage = "";
            // Defaults keep the counter unchanged and the '@' value at 0 when the line is
            // rejected.
            iPointCount = iIndexPointCount;
            dValueAfter = 0.0;

            arPoint = Line.Split(',');

            if (arPoint.Length > 2)
            {
                arSubPoint = arPoint[2].Split('*');

                if (arSubPoint.Length > 2)
                {
                    sName = arPoint[1];

                    if (Double.TryParse(arSubPoint[1], System.Globalization.NumberStyles.Float, GeoReader.s_nfi, out x) == true)
                    {
                        if (Double.TryParse(arSubPoint[2], System.Globalization.NumberStyles.Float, GeoReader.s_nfi, out y) == true)
                        {

                            if (arSubPoint.Length > 3)
                            {
                                // With no third part z stays NaN. A third part that does not parse
                                // sets z to 0, because TryParse writes 0 on failure.
                                Double.TryParse(arSubPoint[3], System.Globalization.NumberStyles.Float, GeoReader.s_nfi, out vE2);
                            }

                            // The parsed x and y are passed in swapped order: the second value
                            // becomes the first coordinate.
                            Point3D v1 = new Point3D(y, x, vE2);
                            // An empty name gets the next running number; with an incoming count
                            // of 3 the point is named "4" and 4 is returned.
                            if (sName == "")
                            {
                                iIndexPointCount += 1;
                                sName = iIndexPointCount.ToString();
                            }

                            dValueAfter = 0.0;
                            // The '@' value is read only when field 5 is exactly "@" and field 6
                            // is non-empty. A value that does not parse leaves 0, which means "no
                            // arc" for the next point.
                            if (arPoint.Length > 6)
                            {
                                if (arPoint[5] == "@")
                                {
                                    if (arPoint[6] != "")
                                    {
                                        Double.TryParse(arPoint[6], System.Globalization.NumberStyles.Float, GeoReader.s_nfi, out dValueAfter);
                                    }
                                }
                            }

                            iPointCount = iIndexPointCount;

                            // The arc value comes from the previous line, so the value written on
                            // one point shapes the segment ending at the following point.
                            if (dValueBefore != 0.0)
                            {
                                KofArc arc = new KofArc(v1, sName, sNameBefore, dValueBefore);
                                return arc;
                            }

                            return new KofPoint(v1, sName, sNameBefore);
                        }
                    }
                    // Only a coordinate parse failure produces an error text; lines with too few
                    // fields or too few '*' parts return null silently.
                    sErrorMessage = StrongTypedStringTable.CoordinateError;
                }
            }

            return null;
        }

        /// <summary>
        /// Same layout and numbering as the overload above, but it ignores any '@' value and always
        /// returns a plain KofPoint.
        /// </summary>
        private static KofPoint CreateKofPoint(String Line, String sNameBefore, Int32 iIndexPointCount, out Int32 iPointCount, out String sErrorMessage)
        {
            Double y;
            Double x;
            Double E2 = Double.NaN;

            String[] arPoint;
            String[] arSubPoint;
            String sName;
            String sNameAfter;

            sNameAfter = sNameBefore;
            sErrorMessage = "";
            iPointCount = iIndexPointCount;

            arPoint = Line.Split(',');

            if ((arPoint.Length) > 2)
            {
                arSubPoint = arPoint[2].Split('*');

                if (arSubPoint.Length > 2)
                {
                    sName = arPoint[1];

                    if (Double.TryParse(arSubPoint[1], System.Globalization.NumberStyles.Float, GeoReader.s_nfi, out x) == true)
                    {
                        if (Double.TryParse(arSubPoint[2], System.Globalization.NumberStyles.Float, GeoReader.s_nfi, out y) == true)
                        {

                            if (arSubPoint.Length > 3)
                            {
                                Double.TryParse(arSubPoint[3], System.Globalization.NumberStyles.Float, GeoReader.s_nfi, out E2);
                            }

                            Point3D v1 = new Point3D(y, x, E2);
                            if (sName == "")
                            {
                                iIndexPointCount += 1;
                                sName = iIndexPointCount.ToString();
                            }

                            iPointCount = iIndexPointCount;
                            return new KofPoint(v1, sName, sNameAfter);
                        }
                    }
                    sErrorMessage = StrongTypedStringTable.CoordinateError;
                }
            }

            return null;
        }

        internal String Filename
        {
            get { return msFileName; }
        }

        private String msFileName;

        /// <summary>
        /// Each read returns a new array, so callers cannot change the stored list.
        /// </summary>
        internal String[] WarningMessages
        {
            get { return sWarnings.ToArray(); }
        }
        private void AddWarningMessage(String sMessage)
        {
            sWarnings.Add(sMessage);
        }
        private List<String> sWarnings = new List<String>();

        /// <summary>
        /// Filled only by the constructor when the file is missing. Read failures go to
        /// WarningMessages instead.
        /// </summary>
        internal String[] ErrorMessages
        {
            get { return sErrorMessages.ToArray(); }
        }
        List<String> sErrorMessages = new List<String>();


        internal PointContainer[] PointGroups
        {
            get { return sPointGroups.ToArray(); }
        }
        List<PointContainer> sPointGroups = new List<PointContainer>();

        internal PointContainer[] LineGroups
        {
            get { return sLineGroups.ToArray(); }
        }

        List<PointContainer> sLineGroups = new List<PointContainer>();

        Int32 currentLine;

        internal Int32 CurrentLine
        {
            get { return currentLine; }
        }
                
        /// <summary>
        /// Creates one project point per parsed point and names it from the point's name. Each
        /// point's serial number is recorded on the block and logged.
        /// </summary>
        internal void AddPointdata(IProject pObj, RawDataBlock pBlock, IImportInformation pIInfo)
        {
            Brimeto.Vce.Coordinates.Point pPoint;

            foreach (PointContainer item in this.PointGroups)
            {
                KofPoint[] pPoints = item.GetArray();

                for (Int32 iCount2 = 0; iCount2 < pPoints.Length; iCount2 += 1)
                {
                    KofPoint pKofPoint = pPoints[iCount2];

                    // The project is reached through an as cast to Project.
                    pPoint = Brimeto.Vce.Coordinates.Point.CreatePoint(pObj as Brimeto.Vce.Core.Components.Project, pKofPoint.Name);

                    pPoint.AddPosition(pKofPoint.Point3D);

                    pBlock.RelatedObjects.Add(pPoint.SerialNumber);

                    pIInfo.AddMessage(LogReportMessageType.Information, StrongTypedStringTable.PxyImporterMsg3 + pPoint.Name, pPoint.SerialNumber);
                }
            }
        }

        /// <summary>
        /// Groups with spiral information are skipped entirely: no object is made and nothing is
        /// logged. The others become an arc-capable Linestring or a plain Breakline.
        /// </summary>
        internal void AddBreaklines(IProject pObj, RawDataBlock pBlock, IImportInformation pIInfo)
        {
            Linestring pLine;
            IElement pElement;

            foreach (PointContainer item in this.LineGroups)
            {
                if (item.HasSpiralInformation == false)
                {
                    if (item.HasArcInformation == true)
                    {
                        // The linestring goes into the alignment container and is logged before
                        // its elements are appended.
                        pLine = (Linestring)pObj.GetMemberContainer(MandatoryContainers.AlignmentContainer).Add(typeof(Linestring).GUID);

                        pLine.Layer = MIVATIXUtilities.DetermineLayer("Alignmententity", item.Prefix + "::" + item.LayerName, (Project)pObj);
                        pIInfo.AddMessage(LogReportMessageType.Information, StrongTypedStringTable.PxyImporterMsg1 + item.Name, pLine.SerialNumber);
                        pLine.Sharpness = Brimeto.Vce.Data.Construction.DTMSharpness.Included;

                        Int32 iIndex = 0;

                        pBlock.RelatedObjects.Add(pLine.SerialNumber);
                        pLine.Color = System.Drawing.Color.Yellow;

                        KofPoint[] pPoints = item.GetArray();

                        for (; iIndex < pPoints.Length; iIndex += 1)
                        {
                            KofPoint pKofPoint = pPoints[iIndex];

                            // Points built as KofArc become arc segments. All other points become
                            // straight segments at the same position.
                            if (pKofPoint is KofArc)
                            {
                                Double radius = ((KofArc)pKofPoint).R;
                                pElement = ElementFactory.Create(typeof(IArcSegment), typeof(IXYZLocation));

                                ((IArcSegment)pElement).LeftRight = Direction.Right;

                                ((IXYZLocation)pElement).Position = new Point3D(pKofPoint.Point3D.X, pKofPoint.Point3D.Y, pKofPoint.Point3D.Z);

                                // The sign of R picks the side. R = -25 gives Right with radius
                                // 25, while R = 40, and also 0, gives Left with radius 40.
                                if (radius < 0)
                                {
                                    ((IArcSegment)pElement).Radius = Math.Abs(radius);
                                }
                                else
                                {
                                    ((IArcSegment)pElement).LeftRight = Direction.Left;
                                    ((IArcSegment)pElement).Radius = radius;
                                }

                                ((IArcSegment)pElement).LargeSmall = ArcLargeSmall.Small;
                            }
                            else
                            {
                                pElement = ElementFactory.Create(typeof(IStraightSegment), typeof(IXYZLocation));
                                ((IXYZLocation)pElement).Position = new Point3D(pKofPoint.Point3D.X, pKofPoint.Point3D.Y, pKofPoint.Point3D.Z);
                            }

                            // Elements are appended in file order, so the segment sequence follows
                            // the point order of the group.
                            pLine.AppendElement(pElement);

                        }
                    }
                    else
                    {
                        Breakline pBreakline;
                        KofPoint[] pPoints;

                        pBreakline = (Breakline)pObj.GetMemberContainer(MandatoryContainers.AlignmentContainer).Add(typeof(Breakline).GUID);

                        // Unlike the linestring, the breakline gets a name, made from the group's
                        // prefix and name joined by "::".
                        pBreakline.Name = item.Prefix + "::" + item.Name;
                        pBreakline.Sharpness = Brimeto.Vce.Data.Construction.DTMSharpness.Included;
                        pBreakline.Layer = MIVATIXUtilities.DetermineLayer("Alignmententity", item.Prefix + "::" + item.LayerName, (Project)pObj);
                        pBreakline.Color = System.Drawing.Color.Blue;


                        pBlock.RelatedObjects.Add(pBreakline.SerialNumber);
                        Int32 iIndex = 0;
                        pPoints = item.GetArray();

                        for (; iIndex < pPoints.Length; iIndex += 1)
                        {
                            KofPoint pKofPoint;
                            pKofPoint = pPoints[iIndex];

                            // Only positions are appended; names and arc values of the points are
                            // not used for breaklines.
                            pBreakline.Append(pKofPoint.Point3D);

                        }
                        pIInfo.AddMessage(LogReportMessageType.Information, StrongTypedStringTable.PxyImporterMsg2 + item.Name, pBreakline.SerialNumber);
                    }
                }
            }
        }
    }
}
