/*
 * Reads a MIVATIX model from an lmd, mdb or mde file and turns it into alignments, cross sections,
 * surfaces and break lines in a project. The constructor passes the reader to LoaderLmdModel.Fill,
 * and the Add methods append the parsed lines, terrain sections and geo lines to the reader's
 * lists. ImportData must run after construction: for each line it builds a profile view with
 * horizontal and vertical alignments, builds cross sections and 3D models for lines that are not
 * centre lines, and then creates linestrings or breaklines from the geo lines. Separate public
 * methods turn the same lists into PolySeg geometry. Exceptions in construction and import are
 * caught and stored as error messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using DTMSharpness = Brimeto.Vce.Data.Construction.DTMSharpness;
using Intersections = Brimeto.Vce.Geometry.Intersections;

//mapped on arcstore
namespace Brimeto.Vce.Data.MIVATIX
{
    internal partial class LmdReader
    {
        /// <summary>
        /// Takes a file path or name, not a bare extension. FileInfo takes the text after the last
        /// dot, the dot is removed and the text is lower-cased, so "Road.LMD" gives "lmd" and
        /// matches. A bare "lmd" has no dot, so its extension is empty and the result is false.
        /// </summary>
        public static bool IsValidExtention(string fileExtension)
        {
            var info = new FileInfo(fileExtension);
            return LoaderExtentions.Contains(info.Extension.Replace(".", "").ToLower());
        }

        public static string[] RequiredExtentions
        {
            get
            {
                // Returns a new array, so callers cannot change the static list.
                return LoaderExtentions.ToArray();
            }
        }
        
        private int m_nAdjustment;
        private readonly List<MivatixInputLine> m_oResultLines = new List<MivatixInputLine>();
        private readonly List<MivatixSectionTerrain> m_oResultTerrainSections = new List<MivatixSectionTerrain>();
        /// <summary>
        /// Point sequences for geo lines. AddBreaklines and the PolySeg conversion methods read
        /// them.
        /// </summary>
        private List<PointContainer> m_oResultGeoLines = new List<PointContainer>();

        private double m_dReferenceSurface;
        /// <summary>
        /// File name without its extension, used as a prefix in entity and layer names.
        /// </summary>
        private string m_sFileName = "";
        private List<string> m_mWarningMessages = new List<string>();
        private List<string> m_mErrorMessages = new List<string>();
        /// <summary>
        /// Upper-case file names that are listed, in brackets, in the first import message.
        /// </summary>
        private List<string> m_mFilenames = new List<string>();
        /// <summary>
        /// Uses a period as the decimal separator whatever the current culture is.
        /// </summary>
        private NumberFormatInfo m_oNumberFormat = new NumberFormatInfo { NumberDecimalSeparator = "." };

        private static readonly List<string> LoaderExtentions = new List<string>(new[] {"lmd", "mdb", "mde"});
        /// <summary>
        /// Static, so every reader instance shares it. ProcessLines clears it and ProcessGeometry
        /// adds one model serial number for each reference surface.
        /// </summary>
        private static readonly List<uint> m_lstModelSerialNumbers = new List<uint>();

        /// <summary>
        /// Parses the file at once. Any exception is kept as an error message, so callers must
        /// check ErrorMessages instead of relying on the constructor to throw.
        /// </summary>
        public LmdReader(string pPath, LmdImporter pLmdImporter)
        {
            try
            {
                var fi = new FileInfo(pPath);
                // "Road.lmd" becomes "Road".
                m_sFileName = fi.Name.Replace(fi.Extension, "");
                var lmdModel = new LoaderLmdModel();
                lmdModel.Fill(pPath, this);
                // From here on the reader uses the model's message lists, so later AddErrorMessage
                // and AddWarningMessage calls append to those lists.
                m_mErrorMessages = lmdModel.errormessages;
                m_mFilenames.Add(fi.Name.ToUpper());
                m_mWarningMessages = lmdModel.warningmessages;
            }
            catch (Exception ex)
            {
                AddErrorMessage(string.Format(ex.Message));
            }
        }

        /// <summary>
        /// Walks the parsed lines in order and builds one profile view per line. Breaklines are
        /// added once, after all lines. An exception stops the rest of the import and is recorded
        /// as an error.
        /// </summary>
        public void ImportData(IProject pProject, RawDataBlock pRawDataBlock, LmdImporter pLmImporter, IImportInformation pImportInformation)
        {
            try
            {
                ProfileView profileView = null;
                var filenames = "";
                // Two files give "[A.LMD],[B.LMD]": a comma goes after every name except the last.
                for (var i = 0; i < m_mFilenames.Count; i++)
                {
                    filenames = filenames + "[" + m_mFilenames[i] + "]";
                    if (i < m_mFilenames.Count - 1)
                        filenames += ",";
                }
                pImportInformation?.AddMessage(LogReportMessageType.Informational, StrongTypedStringTable.LmdImporterMsg5 + filenames, 0);
                foreach (MivatixInputLine line in m_oResultLines)
                {
                    // Each created entity's serial number goes into the raw data block's
                    // RelatedObjects, which ties the new objects to this import.
                    profileView = pProject.GetMemberContainer(MandatoryContainers.DrawingEntities).Add(typeof(ProfileView).GUID) as ProfileView;
                    pRawDataBlock.RelatedObjects.Add(profileView.SerialNumber);
                    // With file name "Road" and line id 3 the alignment is named "Road_3".
                    profileView.HorizontalAlignment.Name = m_sFileName + "_" + line.Id;
                    ProcessAlignelements(pProject, line, profileView, m_sFileName);
                    ProcessLmdpData(pRawDataBlock, line, profileView);
                    if (pImportInformation != null)
                    {
                        pImportInformation.AddMessage(LogReportMessageType.Informational, StrongTypedStringTable.LmdImporterMsg1 + profileView.HorizontalAlignment.Name, profileView.SerialNumber);
                    }
                    #region Process Section
                    // Only lines that are not centre lines get cross sections and surfaces.
                    // Progress is set to 85 before that work and to 100 after each line.
                    if (!line.IsIsCenterLine)
                    {
                        pLmImporter.OnSetProgress(85);
                        ProcessLines(pProject, pRawDataBlock, profileView, pLmImporter, line.EndStation, pImportInformation);
                    }
                    #endregion
                    pLmImporter.OnSetProgress(100);
                }

                AddBreaklines(pProject, pRawDataBlock, pImportInformation);
            }
            catch (Exception ex)
            {
                AddErrorMessage(string.Format(ex.Message));
            }
        }

        public void AddFilenames(string pFile)
        {
            m_mFilenames.Add(pFile);
        }

        internal void AddWarningMessage(string pMessage)
        {
            m_mWarningMessages.Add(pMessage);
        }

        internal void AddErrorMessage(string pMessage)
        {
            m_mErrorMessages.Add(pMessage);
        }

        internal string[] WarningMessages => m_mWarningMessages.ToArray();

        internal string[] ErrorMessages => m_mErrorMessages.ToArray();

        internal MivatixInputLine[] Lines => m_oResultLines.ToArray();

        internal MivatixSectionTerrain[] TerrainSections => m_oResultTerrainSections.ToArray();

        internal PointContainer[] LineGroups => m_oResultGeoLines.ToArray();


        /// <summary>
        /// Builds the horizontal alignment from each element's start point Stp and end point Slp.
        /// An element is a straight when both radii are below 1e-5 in magnitude, an arc when
        /// RadiusFrom is nonzero and the clothoid parameter is below 1e-5, and a spiral when
        /// IsClothoid is set. Any other element throws, and ImportData records the exception. The
        /// stationing parameter is used only as the layer prefix for lines that are not centre
        /// lines.
        /// </summary>
        private static void ProcessAlignelements(IProject pProject, MivatixInputLine pLine, ProfileView pProfileView, string stationing = "")
        {
            MivatixHorizontalAlignment prevHoriAlignment = null;
            for (int i = 0; i < pLine.HorizontalAlignments.Length; i++)
            {
                MivatixHorizontalAlignment currenHoriAlignment = pLine.HorizontalAlignments[i];
                if (i > 0)
                {
                    prevHoriAlignment = pLine.HorizontalAlignments[i - 1];
                }
                if (i == 0)
                {
                    // The first element fixes the alignment's reference location and station, and
                    // every later element is appended from there.
                    pProfileView.HorizontalAlignment.ReferenceLocation =
                        new Point3D(currenHoriAlignment.Stp.X, currenHoriAlignment.Stp.Y, 0);
                    pProfileView.HorizontalAlignment.ReferenceStation = currenHoriAlignment.Dfrom;
                }
                var refLocation = new Point3D(currenHoriAlignment.Stp.X, currenHoriAlignment.Stp.Y, 0);
                var zero = new Point3D(currenHoriAlignment.Slp.X, currenHoriAlignment.Slp.Y, 0);
                // The vector from start to end gives the chord length and its azimuth. For a
                // straight they are the element's length and bearing.
                var cartesianLine = new Vector3D(ref refLocation, ref zero);
                var length = new Distance(cartesianLine.Length2D);
                var dAbsAzimuth = cartesianLine.Azimuth;
                var hAlign = pProfileView.HorizontalAlignment;
                hAlign.Color = Color.LightYellow;

                if (pLine.IsIsCenterLine)
                {
                    hAlign.Layer = MIVATIXUtilities.DetermineLayer("", $"{hAlign.Name}_Line_", (Project)pProject);
                }
                else
                {
                    hAlign.Layer = MIVATIXUtilities.DetermineLayer("", $"{stationing}_Alignment_", (Project)pProject);
                }

                if (Math.Abs(currenHoriAlignment.RadiusFrom) < 1.0E-05 && Math.Abs(currenHoriAlignment.RadiusTo) < 1.0E-05)
                    hAlign.AppendLine(Bearing.FromNorthAzimuth(dAbsAzimuth), length);
                else if (currenHoriAlignment.RadiusFrom != 0.0 && Math.Abs(currenHoriAlignment.ClotoidParam) < 1.0E-05)
                {
                    // When the splitter reports a long arc, the arc is appended in pieces through
                    // the intermediate points, all with the same radius. refLocation moves forward
                    // after each piece, and a last piece joins the final point to the end point.
                    LongArcSplitter longArcSplitter = new LongArcSplitter(currenHoriAlignment.Dfrom, currenHoriAlignment.DTo, currenHoriAlignment.Stp, currenHoriAlignment.Slp, currenHoriAlignment.RadiusFrom);
                    if (longArcSplitter.IsLongArc)
                    {
                        Point3D[] point3DArray = longArcSplitter.SplitCurvePoints();
                        for (int index = 0; index < point3DArray.Length; ++index)
                        {
                            Point3D point3D = point3DArray[index];
                            Point3D pos = new Point3D(point3D.X, point3D.Y);
                            cartesianLine = new Vector3D(ref refLocation, ref pos);
                            length = new Distance(cartesianLine.Length2D);
                            AppendArcToHorizontalAlignment(currenHoriAlignment.RadiusFrom, refLocation, pos, length, hAlign);
                            refLocation = pos;
                        }
                        cartesianLine = new Vector3D(ref refLocation, ref zero);
                        length = new Distance(cartesianLine.Length2D);
                        AppendArcToHorizontalAlignment(currenHoriAlignment.RadiusFrom, refLocation, zero, length, hAlign);
                    }
                    else
                        AppendArcToHorizontalAlignment(currenHoriAlignment.RadiusFrom, refLocation, zero, length, hAlign);
                }
                else if (currenHoriAlignment.IsClothoid)
                {
                    // Between two consecutive clothoids, a zero-length arc is appended first,
                    // using the previous element's end radius or, if that is zero, this element's
                    // start radius. With length 0, Asin gives 0, so the arc has a zero delta and
                    // fixes only the curvature.
                    if (i > 0 && prevHoriAlignment.IsClothoid)
                    {
                        if (prevHoriAlignment.RadiusTo != 0.0)
                            AppendArcToHorizontalAlignment(prevHoriAlignment.RadiusTo, refLocation, refLocation, new Distance(0.0), hAlign);
                        else if (currenHoriAlignment.RadiusFrom != 0.0)
                            AppendArcToHorizontalAlignment(currenHoriAlignment.RadiusFrom, refLocation, refLocation, new Distance(0.0), hAlign);
                    }
                    AppendSpiralToHorizontalAlignment(currenHoriAlignment, refLocation, zero, hAlign);
                }
                else
                    throw new Exception(StrongTypedStringTable.LmdImporterMsg6);
            }
        }

        /// <summary>
        /// Builds the vertical alignment from the line's vertical elements. The first element sets
        /// the beginning station and elevation. A later element is appended only if its station is
        /// not less than the last accepted station, so stations 0, 100, 90, 150 skip the 90. An
        /// element with a zero radius becomes a plain VPI; any other radius becomes a PI with a
        /// vertical curve of that radius.
        /// </summary>
        private static void ProcessLmdpData(RawDataBlock pblock, MivatixInputLine pLine, ProfileView pProfileView)
        {
            var valign = (VerticalAlignment)pProfileView.Add(typeof(VerticalAlignment));
            var index = 0;
            var lastStation = 0.0;
            valign.Color = Color.LightYellow;
            pblock.RelatedObjects.Add(valign.SerialNumber);
            valign.Name = pProfileView.HorizontalAlignment.Name + @"_LmdpData_";
            foreach (MivatixVerticalAlignment vertialAlignment in pLine.VerticalAlignments)
            {
                if (index == 0)
                {
                    valign.BeginningStation = vertialAlignment.Section;
                    valign.BeginningElevation = new Elevation(vertialAlignment.Elevation);
                    lastStation = vertialAlignment.Section;
                }
                else if (vertialAlignment.Section >= lastStation)
                {
                    if (!(vertialAlignment.Radius != 0.0))
                    {
                        valign.AppendVPI(new HorizontalDistance(vertialAlignment.Section),
                            new Elevation(vertialAlignment.Elevation));
                    }
                    else
                    {
                        valign.AppendPIVPT(new HorizontalDistance(vertialAlignment.Section), new Elevation(vertialAlignment.Elevation),
                            new Distance(vertialAlignment.Radius));
                    }
                    lastStation = vertialAlignment.Section;
                }
                ++index;
            }
        }
        /// <summary>
        /// Derives the arc from its chord. The half angle is asin(chord / 2 / |R|), so a chord of
        /// 10 with R 100 gives about 0.05002 rad and a delta of about 0.10004 rad. The start
        /// bearing is the chord bearing turned by the half angle: plus for a positive radius, which
        /// also makes the arc clockwise, and minus for a negative radius, which makes it
        /// counterclockwise. A chord longer than 2|R| makes Asin return NaN.
        /// </summary>
        private static void AppendArcToHorizontalAlignment(double pRadius, Point3D pBegin, Point3D pEnd, Distance pLength, HorizontalAlignment pHAlign)
        {
            var absRadius = Math.Abs(pRadius);
            var angle = Math.Asin(pLength.Value / 2.0 / absRadius);
            var delta = new ArcDelta(angle * 2.0);
            var direction = Direction.Counterclockwise;
            var bearing = Bearing.FromNorthAzimuth(Line2D.Direction(pBegin, pEnd));
            if (pRadius > 0.0)
            {
                bearing = new Bearing(bearing.CartesianAngle + angle);
                direction = Direction.Clockwise;
            }
            else
                bearing = new Bearing(bearing.CartesianAngle - angle);
            var radius = new ArcRadius(absRadius);
            pHAlign.AppendArc(bearing, radius, delta, direction);
        }

        /// <summary>
        /// The spiral's length is DTo minus Dfrom. Its direction comes from the signs of the two
        /// radii, and its start bearing comes from the clothoid end-point calculation.
        /// </summary>
        private static void AppendSpiralToHorizontalAlignment(MivatixHorizontalAlignment pHoriAlignment, Point3D pBegin, Point3D pEnd, HorizontalAlignment pHAlign)
        {
            double pRadiusFrom = pHoriAlignment.RadiusFrom;
            double pRadiusTo = pHoriAlignment.RadiusTo;
            double clotoidParam = pHoriAlignment.ClotoidParam;
            var radius1 = Math.Abs(pRadiusFrom);
            var radius2 = Math.Abs(pRadiusTo);
            var dfrom = pHoriAlignment.Dfrom;
            var delta = pHoriAlignment.DTo - dfrom;
            var direction = AlignmentCalculator.GetDirection(pRadiusFrom, pRadiusTo);
            AlignmentCalculator.ClothoidStartEndBearing(pBegin, pEnd, pRadiusFrom, pRadiusTo, clotoidParam, out var startBearing, out var endBearing);
            var baring2 = Bearing.FromNorthAzimuth(startBearing);
            // A radius below 1e-5 in magnitude is replaced by 1e-11, so a spiral that starts or
            // ends on a straight gets a near-zero radius instead of zero.
            if (Math.Abs(radius1) < 1.0E-05)
                radius1 = 1.0E-11;
            if (Math.Abs(radius2) < 1.0E-05)
                radius2 = 1.0E-11;
            pHAlign.AppendSpiral(baring2, new Distance(delta), new ArcRadius(radius1), new ArcRadius(radius2), direction);
        }

        /// <summary>
        /// Appends a parsed line. ImportData and CreatePolysegFromMivatixInputLine read the list in
        /// insertion order.
        /// </summary>
        public void AddLine(MivatixInputLine pMivatixInputLine)
        {
            m_oResultLines.Add(pMivatixInputLine);
        }

        public void AddGeoLine(PointContainer pLinegroup)
        {
            m_oResultGeoLines.Add(pLinegroup);
        }

        public void AddResultTerrainSection(MivatixSectionTerrain pMivatixInputTerrainSection)
        {
            m_oResultTerrainSections.Add(pMivatixInputTerrainSection);
        }

        /// <summary>
        /// Stored and exposed here; no method in this class reads it.
        /// </summary>
        public int Adjustment
        {
            get => m_nAdjustment;

            set => m_nAdjustment = value;
        }

        public double ReferenceSurface
        {
            get => m_dReferenceSurface;

            set => m_dReferenceSurface = value;
        }

        /// <summary>
        /// Creates one entity per geo line, skipping geo lines that carry spiral information. Geo
        /// lines with arc information become linestrings of arc and straight elements; all others
        /// become breaklines through their points.
        /// </summary>
        internal void AddBreaklines(IProject pProject, RawDataBlock pblock, IImportInformation pImportInformation)
        {
            foreach (PointContainer resultGeoLine in m_oResultGeoLines)
            {
                if (resultGeoLine.HasSpiralInformation)
                    continue;
                if (resultGeoLine.HasArcInformation)
                {
                    var hAlign = (Linestring)pProject.GetMemberContainer(MandatoryContainers.DrawingEntities).Add(typeof(Linestring).GUID);
                    hAlign.Layer = MIVATIXUtilities.DetermineLayer(StrongTypedStringTable.LayerName, resultGeoLine.LayerName + "-" + m_sFileName + "-", (Project)pProject);
                    var resultElements = resultGeoLine.GetArray();
                    var i = 0;
                    pImportInformation?.AddMessage(LogReportMessageType.Informational, StrongTypedStringTable.LmdImporterMsg3 + resultGeoLine.Name, hAlign.SerialNumber);
                    pblock.RelatedObjects.Add(hAlign.SerialNumber);
                    hAlign.Color = Color.LightCyan;
                    hAlign.Sharpness = DTMSharpness.Softest;
                    for (; i < resultElements.Length; i += 1)
                    {
                        var datum = resultElements[i];
                        IElement element;
                        if (datum is KofArc)
                        {
                            // The sign of R sets the arc side: negative is counterclockwise, zero
                            // or positive is clockwise. The magnitude becomes the radius, and
                            // every arc is marked as the small arc.
                            var r = ((KofArc)datum).R;
                            element = ElementFactory.Create(typeof(IArcSegment), typeof(IXYZLocation));
                            var createdElement = (IArcSegment)element;
                            ((IXYZLocation)element).Position = new Point3D(datum.Point3D.X, datum.Point3D.Y, datum.Point3D.Z);
                            if (r < 0.0)
                            {
                                createdElement.LeftRight = Direction.Counterclockwise;
                            }
                            else
                            {
                                createdElement.LeftRight = Direction.Clockwise;
                            }
                            createdElement.Radius = Math.Abs(r);
                            createdElement.LargeSmall = ArcLargeSmall.Small;
                        }
                        else
                        {
                            element = ElementFactory.Create(typeof(IStraightSegment), typeof(IXYZLocation));
                            ((IXYZLocation)element).Position = new Point3D(datum.Point3D.X, datum.Point3D.Y, datum.Point3D.Z);
                        }
                        hAlign.AppendElement(element);
                    }
                }
                else
                {
                    // A breakline gets the points in stored order, with their Z values.
                    var createdElement = (Breakline)pProject.GetMemberContainer(MandatoryContainers.DrawingEntities).Add(typeof(Breakline).GUID);
                    var resultElements = resultGeoLine.GetArray();
                    var i = 0;
                    createdElement.Name = resultGeoLine.Name + "-" + m_sFileName + "-";
                    createdElement.Layer = MIVATIXUtilities.DetermineLayer(StrongTypedStringTable.LayerName, resultGeoLine.LayerName + "-" + m_sFileName + "-", (Project)pProject);
                    createdElement.Sharpness = DTMSharpness.Softest;
                    createdElement.Color = Color.LightGreen;
                    pblock.RelatedObjects.Add(createdElement.SerialNumber);
                    for (; i < resultElements.Length; i += 1)
                    {
                        var resultElement = resultElements[i];
                        createdElement.Append(resultElement.Point3D);
                    }
                    pImportInformation?.AddMessage(LogReportMessageType.Informational, StrongTypedStringTable.LmdImporterMsg4 + resultGeoLine.Name,
                        createdElement.SerialNumber);
                }
            }
        }

        /// <summary>
        /// Runs once per line that is not a centre line. Each run clears the shared model serial
        /// list and then builds one cross-section view and one surface for each distinct reference
        /// surface name across all terrain sections.
        /// </summary>
        private void ProcessLines(IProject pProject, RawDataBlock pblock, ProfileView pProfileView, LmdImporter pLmImporter, double pstationing, IImportInformation pImportInformation)
        {
            m_lstModelSerialNumbers.Clear();
            List<string> allreferencesurfaces = GetAllreferencesurfaces();
            foreach (var pReferenceSurface in allreferencesurfaces)
            {
                ProcessGeometry(pReferenceSurface, pProject, pblock, pProfileView, pLmImporter, pstationing, pImportInformation);
            }
        }

        /// <summary>
        /// Creates a cross-section view and adds one stored cross section for each terrain section
        /// that has at least one node for this surface on either side. All the stored sections then
        /// feed one new 3D model, and a surface cross section in the same view displays that model.
        /// </summary>
        private void ProcessGeometry(string pReferenceSurface, IProject pProject, RawDataBlock pblock, ProfileView pProfileView, LmdImporter pLmImporter, double pstationing, IImportInformation pImportInformation)
        {
            var viewableEntityList = new List<ISnapIn>();
            var newCrossSectionView = pProfileView.Create_XS_View();
            pblock.RelatedObjects.Add(newCrossSectionView.SerialNumber);

            var stationing = pProfileView.HorizontalAlignment.ReferenceStation;
            var surfaceName = "Surface_" + pReferenceSurface + "_line_" + m_sFileName;

            foreach (var resultTerrainSection in TerrainSections)
            {
                pLmImporter.OnSetProgress((int)(85.0 + 15.0 * (pstationing - resultTerrainSection.Section / (pstationing - stationing))));
                var surfaceSectionsNeg = resultTerrainSection.GetSurfaceNeg(pReferenceSurface);
                var surfaceSectionsPos = resultTerrainSection.GetSurfacePos(pReferenceSurface);
                if ((surfaceSectionsPos.Length < 1) && (surfaceSectionsNeg.Length < 1))
                    continue;

                var newStoredCrossSection = (StoredCrossSection)newCrossSectionView.Add(typeof(StoredCrossSection));

                pblock.RelatedObjects.Add(newStoredCrossSection.SerialNumber);
                newStoredCrossSection.Color = Color.White;
                viewableEntityList.Add((ISnapIn)newStoredCrossSection);
                newStoredCrossSection.Name = resultTerrainSection.ToString();
                newStoredCrossSection.Station = resultTerrainSection.Section;
                newStoredCrossSection.Layer = DetermineLayer(surfaceName, pProject as Project);
                newStoredCrossSection.ElevationType =
                    StoredCrossSection.TypeOfElevation.ElevationBothOrNeither;

                // Both start at 1000, so the first node is kept unless it lies exactly at distance
                // 1000 with an elevation difference of 1000.
                double zDifflast = 1000;
                double xdifflast = 1000;

                // The negative side is read from its last entry to its first, then the positive
                // side from first to last. A node whose distance and elevation difference both
                // equal the previously added node's is skipped, including where the two sides
                // meet.
                for (var index = surfaceSectionsNeg.Length - 1; index >= 0; index -= 1)
                {
                    var pList = surfaceSectionsNeg[index];
                    var crossSectionNodeN = new StoredCrossSection.CrossSectionNode();
                    if ((xdifflast != pList.DDistance) || (zDifflast != pList.DElevDiff))
                    {
                        crossSectionNodeN.X = pList.DDistance;
                        crossSectionNodeN.Y = pList.DElevDiff;
                        crossSectionNodeN.Name = pList.DName;
                        newStoredCrossSection.AddNode(crossSectionNodeN);
                        xdifflast = pList.DDistance;
                        zDifflast = pList.DElevDiff;
                    }
                }

                foreach (var pList in surfaceSectionsPos)
                {
                    var crossSectionNodeP = new StoredCrossSection.CrossSectionNode();
                    if ((xdifflast != pList.DDistance) || (zDifflast != pList.DElevDiff))
                    {
                        crossSectionNodeP.X = pList.DDistance;
                        crossSectionNodeP.Y = pList.DElevDiff;
                        crossSectionNodeP.Name = pList.DName;

                        newStoredCrossSection.AddNode(crossSectionNodeP);
                        xdifflast = pList.DDistance;
                        zDifflast = pList.DElevDiff;
                    }
                }
            }

            // The stored cross sections are set as influences of the new model, which is created
            // in the profile view's site world view.
            WorldView site = pProfileView.GetSite() as WorldView;
            var model3D = site.Add(typeof(Model3D)) as Model3D;
            model3D.Classification = SurfaceClassification.f3DSurface;
            pblock.RelatedObjects.Add(model3D.SerialNumber);
            var selectionCollection = new SelectionCollection(viewableEntityList);
            model3D.AddInfluences(selectionCollection);
            // The name is made unique among the site's models, so repeated imports of the same
            // file do not clash.
            model3D.Name = Model3D.GetUniqueName(surfaceName, model3D, site);
            var surfaceModel3DCrossSection = (SurfaceCrossSection)newCrossSectionView.Add(typeof(SurfaceCrossSection));
            surfaceModel3DCrossSection.SurfaceSerialNumber = model3D.SerialNumber;
            pblock.RelatedObjects.Add(surfaceModel3DCrossSection.SerialNumber);
            m_lstModelSerialNumbers.Add(model3D.SerialNumber);
            if (pImportInformation != null)
            {
                pImportInformation.AddMessage(LogReportMessageType.Informational, StrongTypedStringTable.LmdImporterMsg2 + pReferenceSurface, model3D.SerialNumber);
            }
        }

        /// <summary>
        /// Collects layer names across all terrain sections in the order they are first seen,
        /// dropping duplicates. For layers A, B, A it returns A, B. With no terrain sections the
        /// list is empty, and ProcessLines creates nothing.
        /// </summary>
        private List<string> GetAllreferencesurfaces()
        {
            var allReferenceSurfaces = new List<string>();
            if (m_oResultTerrainSections.Count > 0)
            {
                foreach (MivatixSectionTerrain resultTerrainSection in m_oResultTerrainSections)
                {
                    foreach (MivatixLayerGeneral layer in resultTerrainSection.Layers)
                    {
                        if (IsUnique(allReferenceSurfaces, layer.Name))
                            allReferenceSurfaces.Add(layer.Name);
                    }
                }
            }
            return allReferenceSurfaces;
        }

        /// <summary>
        /// Does a linear, case-sensitive scan of the list.
        /// </summary>
        private bool IsUnique(List<string> lstDocument, string pText)
        {
            foreach (var t in lstDocument)
            {
                if (t == pText)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Converts only the first centre line found; the break stops the loop after it. Elements
        /// are classified by exact zero tests: both radii zero gives a line, a zero clothoid
        /// parameter gives an arc, and anything else gives a spiral. With no centre line the result
        /// is an empty PolySeg with stationing computed.
        /// </summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg CreatePolysegFromMivatixInputLine()
        {
            var pEnd = new Point3D();
            var polySeg = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
            foreach (MivatixInputLine resultLine in m_oResultLines)
            {
                if (resultLine.IsIsCenterLine)
                {
                    for (int index = 0; index < resultLine.HorizontalAlignments.Length; ++index)
                    {
                        MivatixHorizontalAlignment pAlignment = resultLine.HorizontalAlignments[index];
                        if (index == 0)
                            polySeg.BeginStation = pAlignment.Dfrom;
                        Point3D pStart = new Point3D(pAlignment.Stp.X, pAlignment.Stp.Y, 0.0);
                        pEnd = new Point3D(pAlignment.Slp.X, pAlignment.Slp.Y, 0.0);
                        if (pAlignment.RadiusFrom == 0.0 && pAlignment.RadiusTo == 0.0)
                        {
                            polySeg.AddLine(pStart, pEnd, 0.0, 0.0, Elevation.UseExisting);
                        }
                        else
                        {
                            if (pAlignment.ClotoidParam == 0.0)
                            {
                                Brimeto.Vce.Geometry.PolySeg.Segment.Arc pArc = CreateArcSegment(pStart, pEnd, pAlignment.RadiusFrom);
                                polySeg.Add(pArc);
                            }
                            else
                            {
                                Brimeto.Vce.Geometry.PolySeg.Segment.Spiral spiral = CreateClothoidSegment(pStart, pEnd, pAlignment.RadiusFrom, pAlignment.RadiusTo, pAlignment.ClotoidParam);
                                polySeg.Add(spiral);
                            }
                        }
                    }
                    break;
                }
            }
            polySeg.ComputeStationing();
            return polySeg;
        }

        /// <summary>
        /// For each geo line, adds a plan PolySeg to pGeoSegs and a profile PolySeg to pGeoSegsExt,
        /// so both lists share the same index per geo line. Returns true even when there are no geo
        /// lines.
        /// </summary>
        public bool CreatePolysegListFromGeoLines(List<Brimeto.Vce.Geometry.PolySeg.PolySeg> pGeoSegs, List<Brimeto.Vce.Geometry.PolySeg.PolySeg> pGeoSegsExt)
        {
            var polySeg = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
            foreach (var resultGeoLine in m_oResultGeoLines)
            {
                polySeg = CreatePolysegFromPointcontainer(resultGeoLine, "XY");
                pGeoSegs.Add(polySeg);
                polySeg = CreatePolysegFromPointcontainer(resultGeoLine, "XZ");
                pGeoSegsExt.Add(polySeg);
            }
            return true;
        }

        /// <summary>
        /// "XY" joins consecutive points in plan at zero elevation. "XZ" uses the running plan
        /// distance as X and the point's Z as Y. For points (0,0,5), (3,4,7) and (3,10,6) the
        /// stations are 0, 5 and 11, which gives lines (0,5)-(5,7) and (5,7)-(11,6). Any other
        /// orientation returns an empty PolySeg.
        /// </summary>
        private Brimeto.Vce.Geometry.PolySeg.PolySeg CreatePolysegFromPointcontainer(PointContainer pGeoLine, string orientation)
        {
            var polySeg = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
            Point3D endPoint;
            Point3D startPoint;
            endPoint = default(Point3D);
            startPoint = default(Point3D);
            var stat = 0.0;
            var nPoint = -1;
            if (orientation == "XY")
            {
                var array = pGeoLine.GetArray();
                foreach (var element in array)
                {
                    nPoint += 1;
                    if (nPoint == 0)
                        polySeg.BeginStation = stat;
                    startPoint = new Point3D(element.Point3D.X, element.Point3D.Y, 0.0);
                    if (nPoint > 0)
                    {
                        var vector3D = new Vector3D(ref endPoint, ref startPoint);
                        var length = new Distance(vector3D.Length2D).Value;
                        polySeg.AddLine(endPoint, startPoint, 0.0, 0.0, Elevation.UseExisting);
                    }
                    endPoint = startPoint;
                }
            }
            else if (orientation == "XZ")
            {
                nPoint = -1;
                Point3D startXZ = default(Point3D);
                Point3D endXZ = default(Point3D);
                var array = pGeoLine.GetArray();
                foreach (var element in array)
                {
                    nPoint += 1;
                    startPoint = new Point3D(element.Point3D.X, element.Point3D.Y);
                    // The first point creates no line. It only seeds the start of the first
                    // profile line at station 0.
                    if (nPoint == 0)
                    {
                        polySeg.BeginStation = stat;
                        endXZ = new Point3D(stat, element.Point3D.Z);
                    }
                    else if (nPoint > 0)
                    {
                        var vector3D = new Vector3D(ref endPoint, ref startPoint);
                        var length = new Distance(vector3D.Length2D).Value;
                        stat += length;
                        endXZ = new Point3D(stat, element.Point3D.Z);
                        polySeg.AddLine(startXZ, endXZ, 0.0, 0.0, Elevation.UseExisting);
                    }
                    endPoint = startPoint;
                    startXZ = endXZ;
                }
            }
            polySeg.ComputeStationing();
            return polySeg;
        }

        /// <summary>
        /// Appends every geo line name in order. Returns true only when at least one name was
        /// added.
        /// </summary>
        public bool CreateGeoLinesNameList(List<string> pGeoNames)
        {
            bool result = false;
            foreach (var resultGeoLine in m_oResultGeoLines)
            {
                var nameResult = resultGeoLine.Name;
                pGeoNames.Add(nameResult);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Rejects coincident or NaN end points. Otherwise it computes the circle centre from the
        /// two points and the signed radius, and multiplies the Cos3Sides result for sides |R|, |R|
        /// and the chord by |R| to get the length passed to the segment.
        /// </summary>
        private static Brimeto.Vce.Geometry.PolySeg.Segment.Arc CreateArcSegment(Point3D pPoint, Point3D pPoint1, double pRadius)
        {
            if ((pPoint.X == pPoint1.X && pPoint.Y == pPoint1.Y) || double.IsNaN(pPoint.X) || double.IsNaN(pPoint.Y) || double.IsNaN(pPoint1.X) || double.IsNaN(pPoint1.Y))
                throw new InvalidOperationException(StrongTypedStringTable.LmdImporterMsg7);
            Point3D center = Brimeto.Vce.Geometry.Arc.CalculateCircleCenter(pPoint, pPoint1, pRadius);
            double dLength = Line2D.Length(ref pPoint, ref pPoint1);
            var length = Brimeto.Vce.Geometry.Arc.Cos3Sides(Math.Abs(pRadius), Math.Abs(pRadius), dLength) * Math.Abs(pRadius);
            Side ccw = default(Side);
            // The radial vector from the centre to the start is turned 90° to the right for a
            // positive radius and to the left for a negative radius. The result becomes the
            // direction vector given to the segment.
            Vector3D normal3 = new Vector3D(center, pPoint);
            if (pRadius > 0.0)
            {
                ccw = Side.RightOf;
                normal3.Rotate90(ccw);
            }
            else if (pRadius < 0.0)
            {
                ccw = Side.LeftOf;
                normal3.Rotate90(ccw);
            }
            return new Brimeto.Vce.Geometry.PolySeg.Segment.Arc(pPoint, normal3, Math.Abs(pRadius), length, ccw);
        }

        /// <summary>
        /// Rejects coincident or NaN end points. Builds the spiral from the start point, the
        /// tangent intersection from CalculateClothoidCenter, the end point, the absolute radii,
        /// the clothoid length from the calculator and the default spiral subtype.
        /// </summary>
        private static Brimeto.Vce.Geometry.PolySeg.Segment.Spiral CreateClothoidSegment(Point3D start, Point3D end, double r1, double r2, double param)
        {
            if ((start.X == end.X && start.Y == end.Y) || double.IsNaN(start.X) || double.IsNaN(start.Y) || double.IsNaN(end.X) || double.IsNaN(end.Y))
                throw new InvalidOperationException(StrongTypedStringTable.LmdImporterMsg8);
            var center = CalculateClothoidCenter(start, end, r1, r2, param);
            var length = AlignmentCalculator.LengthOfClothoid(r1, r2, param);
            var clothoidSubtype = default(SpiralSubType);

            return new Brimeto.Vce.Geometry.PolySeg.Segment.Spiral(start, center, end, Math.Abs(r1), Math.Abs(r2), length, clothoidSubtype);
        }

        /// <summary>
        /// Builds the start tangent 18 units forward from the start along the start bearing, and
        /// the end tangent 18 units back from the end along the end bearing. X uses the sine and Y
        /// the cosine, so bearings are measured from north. The two one-line PolySegs are
        /// intersected, and the first intersection is returned; if there is none, the result is the
        /// default Point3D.
        /// </summary>
        private static Point3D CalculateClothoidCenter(Point3D pstart, Point3D pend, double pr1, double pr2, double param)
        {
            double dBearingStartTs = 0.0, dBearingEndTs = 0.0;
            AlignmentCalculator.ClothoidStartEndBearing(pstart, pend, pr1, pr2, param, out dBearingStartTs, out dBearingEndTs);
            var xStart = pstart.X + 18.0 * Math.Sin(dBearingStartTs);
            var yStart = pstart.Y + 18.0 * Math.Cos(dBearingStartTs);
            var pStartClothoid = new Point3D(xStart, yStart, 0);
            var xEnd = pend.X - 18.0 * Math.Sin(dBearingEndTs);
            var yEnd = pend.Y - 18.0 * Math.Cos(dBearingEndTs);
            var pEndClothoid = new Point3D(xEnd, yEnd, 0);
            var polySeg1 = new Brimeto.Vce.Geometry.PolySeg.PolySeg
            {
                BeginStation = 0,
            };
            polySeg1.AddLine(pstart, pStartClothoid, 0.0, 0.0, Elevation.UseExisting);
            polySeg1.ComputeStationing();
            var polySeg2 = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
            polySeg2.AddLine(pend, pEndClothoid, 0.0, 0.0, Elevation.UseExisting);
            var ints = new Intersections();
            polySeg1.Intersect(polySeg2, true, ints);
            foreach (var pint in ints)
            {
                return pint.Point;
            }
            return default(Point3D);
        }
    }
}
