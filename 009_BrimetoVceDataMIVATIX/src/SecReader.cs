/*
 * Loads a SEC file into memory and then turns it into project objects. The constructor passes the
 * file path and this reader to LoaderSecModel.Fill, and the Add methods collect input lines,
 * terrain sections and source file names. ImportData runs after that. It turns each line into a
 * profile view with horizontal and vertical alignments, and each center line also gets one
 * template surface per distinct layer name found in the terrain sections. The serial numbers of
 * the views, vertical alignments, cross sections and surfaces it creates are added to the raw data
 * block's RelatedObjects. Exceptions in loading or importing are caught and recorded as error
 * messages instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.MIVATIX
{
	internal partial class SecReader
	{
		private int adjustment;

		/// <summary>
		/// Input lines filled through AddLine; ImportData builds one profile view for each entry,
		/// in insertion order.
		/// </summary>
		private readonly List<MivatixInputLine> lines = new();

		/// <summary>
		/// Terrain sections filled through AddResultTerrainSection; they supply the template names
		/// and the cross-section points for center-line surfaces.
		/// </summary>
		private readonly List<MivatixSectionTerrain> terrainSections = new();

		private double referenceSurface;

		private string baseName = "";

		/// <summary>
		/// The constructor replaces this list with the loader's warning list, so warnings added by
		/// the loader and by this reader end up in the same list.
		/// </summary>
		private List<string> warningMessages = new();

		private List<string> errorMessages = new();

		/// <summary>
		/// Source file names filled through AddFilenames; ImportData only lists them in its first
		/// info message.
		/// </summary>
		private List<string> filenames = new();

		/// <summary>
		/// Number format that uses "." as the decimal separator whatever the current culture is.
		/// </summary>
		private NumberFormatInfo numberFormat = new()
        {
            NumberDecimalSeparator = "."
        };

        /// <summary>
        /// The base name comes from the file name without its extension, for example "road1.sec"
        /// gives "road1". It later names the horizontal alignment and is part of the surface and
        /// layer names.
        /// </summary>
        public SecReader(string serFile, SecImporter owner)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(serFile);
                var ir = new LoaderSecModel();
                this.baseName = Path.GetFileNameWithoutExtension(fileInfo.Name);
                // Only the list references are assigned, so the loader and this reader write into
                // the same List instances.
                this.errorMessages = ir.errormessages;
                this.warningMessages = ir.warningmessages;
                ir.Fill(serFile, this);
            }
            catch (Exception ex)
            {
                // A failure while loading is recorded, and the reader is left with whatever lines
                // and sections were added before the exception.
                this.AddErrorMessage(string.Format(ex.Message));
            }
        }

        /// <summary>
        /// Run this after the constructor has loaded the data. Each input line gets its own
        /// ProfileView, and progress is set to 100 after every line.
        /// </summary>
        public void ImportData(IProject prj, RawDataBlock rdmBlock, SecImporter owner, IImportInformation importInfo)
        {
            try
            {
                string text = "";
                // Every name is put after a newline and followed by a tab and a space, with commas
                // between entries: ["a","b"] gives "\na\t ,\nb\t ".
                for (int i = 0; i < this.filenames.Count; i++)
                {
                    text = text + "\n" + this.filenames[i] + "\t ";
                    if (i < this.filenames.Count - 1) { text += ","; }
                }
                if(importInfo != null) { importInfo.AddMessage(LogReportMessageType.Info, StrongTypedStringTable.SecImporterMsg5 + text, 0u); }
                using (List<MivatixInputLine>.Enumerator enumerator = this.lines.GetEnumerator())
                {
                    ProfileView profileView = null;
                    while (enumerator.MoveNext())
                    {
                        MivatixInputLine l = enumerator.Current;
                        // A new profile view is created in the project's profile container for
                        // each line, and its serial number is recorded in the raw data block.
                        profileView = (ProfileView)prj.GetMemberContainer(MandatoryContainers.ProfileContainer).Add(typeof(ProfileView).GUID);
                        rdmBlock.RelatedObjects.Add(profileView.SerialNumber);
                        // The name has to be set before CreateVerticalAlignment, which reads it to
                        // build the vertical alignment's " Elev" name.
                        profileView.HorizontalAlignment.Name = this.baseName;
                        SecReader.CreateVerticalAlignment(rdmBlock, l, profileView);
                        SecReader.CreateHorizontalAlignment(prj, l, profileView, this.baseName);
                        if (importInfo != null) { importInfo.AddMessage(LogReportMessageType.Info, StrongTypedStringTable.SecImporterMsg1 + profileView.HorizontalAlignment.Name, profileView.SerialNumber); }
                        if (l.IsIsCenterLine)
                        {
                            owner.OnSetProgress(90);
                            // The line's end station is passed down as the stop value used in the
                            // per-section progress calculation.
                            this.CreateTemplateSurfaces(prj, rdmBlock, profileView, owner, l.EndStation, importInfo);
                        }
                        owner.OnSetProgress(100);
                    }
                }
            }
            catch (Exception ex)
            {
                this.AddErrorMessage(string.Format(ex.Message));
            }
        }

		public void AddFilenames(string filename)
		{
			this.filenames.Add(filename);
		}

		internal void AddWarningMessage(string aMessage)
		{
			this.warningMessages.Add(aMessage);
		}

		internal void AddErrorMessage(string aMessage)
		{
			this.errorMessages.Add(aMessage);
		}

		/// <summary>
		/// Each of these properties returns a new array on every call, so callers cannot change the
		/// internal lists through it.
		/// </summary>
		internal string[] WarningMessages => this.warningMessages.ToArray();

		internal string[] ErrorMessages => this.errorMessages.ToArray();

		internal MivatixInputLine[] Lines => this.lines.ToArray();

		internal MivatixSectionTerrain[] TerrainSections => this.terrainSections.ToArray();

		/// <summary>
		/// Adds one element to the profile view's horizontal alignment for each input element, in
		/// order. The choice depends on the radii: both magnitudes below 99999 give a straight
		/// line; otherwise a non-zero RadiusFrom with a clothoid parameter below 99999 gives an
		/// arc; otherwise a clothoid flag gives a spiral; anything else throws.
		/// </summary>
		private static void CreateHorizontalAlignment(IProject prj, MivatixInputLine rdmLine, ProfileView pv, string defaultLayerName)
        {
            MivatixHorizontalAlignment mivatixHorizontalAlignment = null;
            for (int i = 0; i < rdmLine.HorizontalAlignments.Length; i++)
            {
                MivatixHorizontalAlignment mivatixHorizontalAlignment2 = rdmLine.HorizontalAlignments[i];
                Point3D point3D = new Point3D(mivatixHorizontalAlignment2.Stp.X, mivatixHorizontalAlignment2.Stp.Y, 0.0); // No altitude in RDM
                Point3D point3D2 = new Point3D(mivatixHorizontalAlignment2.Slp.X, mivatixHorizontalAlignment2.Slp.Y, 0.0);
                // The previous element is needed to detect two clothoids in a row.
                if (i > 0) { mivatixHorizontalAlignment = rdmLine.HorizontalAlignments[i - 1]; }
                // Only the first element sets where the alignment starts, at its start point and
                // its Dfrom station.
                if (i == 0)
                {
                    pv.HorizontalAlignment.ReferenceLocation = point3D;
                    pv.HorizontalAlignment.ReferenceStation = mivatixHorizontalAlignment2.Dfrom;
                }
                // The chord from start point to end point gives the azimuth and 2D length used for
                // straight lines and short arcs.
                Vector3D vector3D = new Vector3D(ref point3D, ref point3D2);
                double azimuth = vector3D.Azimuth;
                Distance length2D = new Distance(vector3D.Length2D);
                HorizontalAlignment horizontalAlignment = pv.HorizontalAlignment;
                // The layer is set again on every element, using the alignment name for center
                // lines and the passed default name for other lines.
                if (rdmLine.IsIsCenterLine)
                {
                    horizontalAlignment.Layer = MIVATIXUtilities.DetermineLayer("", horizontalAlignment.Name + " Point", (Brimeto.Vce.Core.Components.Project)prj);
                }
                else
                {
                    horizontalAlignment.Layer = MIVATIXUtilities.DetermineLayer("", defaultLayerName + " Point", (Brimeto.Vce.Core.Components.Project)prj);
                }
                if (Math.Abs(mivatixHorizontalAlignment2.RadiusFrom) < 99999.0 && Math.Abs(mivatixHorizontalAlignment2.RadiusTo) < 99999.0)
                {
                    horizontalAlignment.AppendLine(Bearing.FromNorthAzimuth(azimuth), length2D);
                }
                else if (mivatixHorizontalAlignment2.RadiusFrom != 0.0 && Math.Abs(mivatixHorizontalAlignment2.ClotoidParam) < 99999.0)
                {
                    // Arc branch, which uses RadiusFrom as a constant radius.
                    LongArcSplitter longArcSplitter = new LongArcSplitter(mivatixHorizontalAlignment2.Dfrom, mivatixHorizontalAlignment2.DTo, mivatixHorizontalAlignment2.Stp, mivatixHorizontalAlignment2.Slp, mivatixHorizontalAlignment2.RadiusFrom);
                    // A long arc is appended as several consecutive arcs, one per chord between
                    // the split points, because each piece has to fit within AppendCurve's
                    // chord-to-radius limit.
                    if (longArcSplitter.IsLongArc)
                    {
                        Point3D[] array = longArcSplitter.SplitCurvePoints();
                        for (Int32 j = 0; j < array.Length; j++)
                        {
                            Point3D point3D3 = array[j];
                            Point3D point3D4 = new Point3D(point3D3.X, point3D3.Y);
                            vector3D = new Vector3D(ref point3D, ref point3D4);
                            length2D = new Distance(vector3D.Length2D);
                            SecReader.AppendCurve(mivatixHorizontalAlignment2.RadiusFrom, point3D, point3D4, length2D, horizontalAlignment);
                            // The end of each piece becomes the start of the next, so the pieces
                            // join up.
                            point3D = point3D4;
                        }
                        // The last piece runs from the last split point to the element's real end
                        // point.
                        vector3D = new Vector3D(ref point3D, ref point3D2);
                        length2D = new Distance(vector3D.Length2D);
                        SecReader.AppendCurve(mivatixHorizontalAlignment2.RadiusFrom, point3D, point3D2, length2D, horizontalAlignment);
                    }
                    else
                    {
                        SecReader.AppendCurve(mivatixHorizontalAlignment2.RadiusFrom, point3D, point3D2, length2D, horizontalAlignment);
                    }
                }
                else if (mivatixHorizontalAlignment2.IsClothoid)
                {
                    // When two clothoids follow each other, a zero-length arc is inserted first.
                    // It carries the previous RadiusTo, or the current RadiusFrom if that one is
                    // zero. With a chord of 0 it gets a zero half angle and zero delta.
                    if (i > 0 && mivatixHorizontalAlignment.IsClothoid)
                    {
                        if (mivatixHorizontalAlignment.RadiusTo != 0.0)
                        {
                            SecReader.AppendCurve(mivatixHorizontalAlignment.RadiusTo, point3D, point3D, new Distance(0.0), horizontalAlignment);
                        }
                        else if (mivatixHorizontalAlignment2.RadiusFrom != 0.0)
                        {
                            SecReader.AppendCurve(mivatixHorizontalAlignment2.RadiusFrom, point3D, point3D, new Distance(0.0), horizontalAlignment);
                        }
                    }
                    SecReader.AppendClothoid(mivatixHorizontalAlignment2, point3D, point3D2, horizontalAlignment);
                }
                else
                { throw new Exception("Clothoid is not supported by either Brimeto Terramodel or Brimeto Novapoint yet"); }
            }
        }

        /// <summary>
        /// Clears the static serial number list and then builds one surface per template name, in
        /// first-seen order. If there are no terrain sections, no surface is created.
        /// </summary>
        private void CreateTemplateSurfaces(IProject pro, RawDataBlock rdmBlock, ProfileView pv, SecImporter owner, double stop, IImportInformation importInfo)
        {
            SecReader.surfaceSerialNumbers.Clear();
            foreach (string text in this.GetTemplateNames())
            {
                this.CreateTemplateSurface(text, pro, rdmBlock, pv, owner, stop, importInfo);
            }
        }

        /// <summary>
        /// Builds one surface for a template. Each terrain section with points for this template
        /// becomes a stored cross section, and one Model3D is influenced by all of them. The
        /// Model3D is still created when no section has points; in that case it has no influences.
        /// </summary>
        private void CreateTemplateSurface(string strTemplate, IProject prj, RawDataBlock rdmBlock, ProfileView pv, SecImporter owner, double stop, IImportInformation importInfo)
        {
            MivatixSurfacePoint[] positivePoints = null;
            MivatixSurfacePoint[] negativePoints = null;
            double lastDistance = 0.0;
            double lastElevDiff = 0.0;
            List<ISnapIn> list = new List<ISnapIn>();
            CrossSectionView crossSectionView = pv.Create_XS_View();
            rdmBlock.RelatedObjects.Add(crossSectionView.SerialNumber);
            double referenceStation = pv.HorizontalAlignment.ReferenceStation;
            // The same "TLM<template> <baseName>" text serves as the default layer here and as the
            // model name below.
            string defaultLayer = "TLM" + strTemplate + " " + this.baseName;
            MivatixSectionTerrain[] terrainSections = this.TerrainSections;
            for (int i = 0; i < terrainSections.Length; i++)
            {
                MivatixSectionTerrain section = terrainSections[i];
                owner.OnSetProgress((int)(90.0 + 10.0 * (stop - section.Section / (stop - referenceStation))));
                positivePoints = section.GetSurfacePos(strTemplate);
                negativePoints = section.GetSurfaceNeg(strTemplate);
                // Sections without any points for this template get no stored cross section.
                if (negativePoints.Length < 1 && positivePoints.Length < 1)
                { continue;}
                Brimeto.Vce.Alignment.StoredCrossSection storedCrossSection = (Brimeto.Vce.Alignment.StoredCrossSection)crossSectionView.Add(typeof(Brimeto.Vce.Alignment.StoredCrossSection));
                storedCrossSection.Station = section.Section;
                storedCrossSection.Name = section.ToString();
                storedCrossSection.ElevationType = (Brimeto.Vce.Alignment.StoredCrossSection.TypeOfElevation)0;
                list.Add(storedCrossSection);
                // Resetting to MaxValue means the first point of each section is always added.
                lastDistance = double.MaxValue;
                lastElevDiff = double.MaxValue;
                storedCrossSection.Layer = this.DetermineLayer(defaultLayer, prj as Brimeto.Vce.Core.Components.Project);
                rdmBlock.RelatedObjects.Add(storedCrossSection.SerialNumber);
                storedCrossSection.Color = Color.White;
                // Negative-side points are walked in reverse and then positive-side points
                // forward, so the nodes form one ordered run across the section.
                for (int numb1 = negativePoints.Length - 1; numb1 >= 0; numb1--)
                {
                    MivatixSurfacePoint sbgsurfacePoint = negativePoints[numb1];
                    Brimeto.Vce.Alignment.StoredCrossSection.CrossSectionNode crossSectionNode = new Brimeto.Vce.Alignment.StoredCrossSection.CrossSectionNode();
                    // A point is skipped when it has the same offset and elevation difference as
                    // the node added just before it, for example a shared center point at (0, 0)
                    // that appears at the end of the negative list and the start of the positive
                    // list.
                    if (lastDistance != sbgsurfacePoint.DDistance || lastElevDiff != sbgsurfacePoint.DElevDiff)
                    {
                        crossSectionNode.X = sbgsurfacePoint.DDistance;
                        crossSectionNode.Y = sbgsurfacePoint.DElevDiff;
                        crossSectionNode.Name = sbgsurfacePoint.DName;
                        storedCrossSection.AddNode(crossSectionNode);
                        lastDistance = sbgsurfacePoint.DDistance;
                        lastElevDiff = sbgsurfacePoint.DElevDiff;
                    }
                }
                foreach (MivatixSurfacePoint sbgsurfacePoint2 in positivePoints)
                {
                    Brimeto.Vce.Alignment.StoredCrossSection.CrossSectionNode crossSectionNode2 = new Brimeto.Vce.Alignment.StoredCrossSection.CrossSectionNode();
                    if (lastDistance != sbgsurfacePoint2.DDistance || lastElevDiff != sbgsurfacePoint2.DElevDiff)
                    {
                        crossSectionNode2.X = sbgsurfacePoint2.DDistance;
                        crossSectionNode2.Y = sbgsurfacePoint2.DElevDiff;
                        crossSectionNode2.Name = sbgsurfacePoint2.DName;
                        storedCrossSection.AddNode(crossSectionNode2);
                        lastDistance = sbgsurfacePoint2.DDistance;
                        lastElevDiff = sbgsurfacePoint2.DElevDiff;
                    }
                }
            }
            // The surface is created in the world view that hosts the profile view, not in the
            // cross-section view.
            Brimeto.Vce.Core.Components.WorldView worldView = (Brimeto.Vce.Core.Components.WorldView)pv.GetSite();
            Model3D model3D = (Model3D)worldView.Add(typeof(Model3D));
            rdmBlock.RelatedObjects.Add(model3D.SerialNumber);
            if (importInfo != null)
            { 
                importInfo.AddMessage(LogReportMessageType.Info, StrongTypedStringTable.SecImporterMsg2 + strTemplate, model3D.SerialNumber); 
            }
            SurfaceCrossSection surfaceCrossSection = (SurfaceCrossSection)crossSectionView.Add(typeof(SurfaceCrossSection));
            // The surface cross section links the cross-section view to the new model through the
            // model's serial number.
            surfaceCrossSection.SurfaceSerialNumber = model3D.SerialNumber;
            rdmBlock.RelatedObjects.Add(surfaceCrossSection.SerialNumber);
            // GetUniqueName is given the TLM name, so several imports of the same base name do not
            // collide.
            model3D.Name = Model3D.GetUniqueName("TLM" + strTemplate + " " + this.baseName, model3D, worldView);
            model3D.Classification = (SurfaceClassification)2;
            SecReader.surfaceSerialNumbers.Add(model3D.SerialNumber);
            // Every stored cross section created above for this template becomes an influence of
            // the model.
            ICollectionOfEntities influences = new SelectionCollection(list);
            model3D.AddInfluences(influences);
        }

		/// <summary>
		/// Builds the vertical alignment from the line's vertical points. The first point sets the
		/// beginning station and elevation. Each later point is added as a PI with a curve when its
		/// radius is non-zero, or as a plain VPI otherwise.
		/// </summary>
		private static void CreateVerticalAlignment(RawDataBlock rdmBlock, MivatixInputLine mivatixRDM, ProfileView pv)
        {
            VerticalAlignment verticalAlignment = (VerticalAlignment)pv.Add(typeof(VerticalAlignment));
            // The name is read from the horizontal alignment before the loop, so the caller has to
            // have set that name already.
            string alignmentName = pv.HorizontalAlignment.Name + " Elev";
            double lastStation = 0.0;
            int i = 0;
            while (i < mivatixRDM.VerticalAlignments.Length)
            {
                MivatixVerticalAlignment mivatixVerticalAlignment = mivatixRDM.VerticalAlignments[i];
                if (i == 0)
                {
                    verticalAlignment.BeginningStation = mivatixVerticalAlignment.Section;
                    verticalAlignment.BeginningElevation = new Elevation(mivatixVerticalAlignment.Elevation);
                    lastStation = mivatixVerticalAlignment.Section;
                }
                else if (mivatixVerticalAlignment.Section >= lastStation)
                {
                    if (mivatixVerticalAlignment.Radius != 0.0)
                    {
                        verticalAlignment.AppendPIVPT(new HorizontalDistance(mivatixVerticalAlignment.Section), new Elevation(mivatixVerticalAlignment.Elevation), new Distance(mivatixVerticalAlignment.Radius));
                    }
                    else
                    {
                        verticalAlignment.AppendVPI(new HorizontalDistance(mivatixVerticalAlignment.Section), new Elevation(mivatixVerticalAlignment.Elevation));
                    }
                    // Points whose station is lower than the last one accepted are skipped. For
                    // stations 0, 100, 90, 200, the point at 90 is dropped, and a repeated station
                    // is still accepted.
                    lastStation = mivatixVerticalAlignment.Section;
                }
                i++;
            }
            rdmBlock.RelatedObjects.Add(verticalAlignment.SerialNumber);
            verticalAlignment.Name = alignmentName;
        }

		/// <summary>
		/// Appends a circular arc through two points. It turns the chord into a start bearing,
		/// radius and central angle. The sign of the radius sets which way the bearing is rotated
		/// and which direction value is passed.
		/// </summary>
		private static void AppendCurve(double radius, Point3D pointFrom, Point3D pointTo, Distance lengthTrans, HorizontalAlignment pvHorizAlign)
        {
            double absRadius = Math.Abs(radius);
            // Half the central angle comes from the chord: a 100 chord on radius 100 gives
            // asin(0.5) = π/6, so delta is π/3. A chord longer than twice the radius makes Asin
            // return NaN.
            double halfAngle = Math.Asin(lengthTrans.Value / 2.0 / absRadius);
            Bearing bearing = Bearing.FromNorthAzimuth(Line2D.Direction(pointFrom, pointTo));
            Direction direction;
            ArcRadius arcRadius;
            ArcDelta arcDelta;
            // The chord bearing is rotated by the half angle to get the tangent at the start
            // point: added for a positive radius, subtracted for a negative one.
            if (radius > 0.0)
            {
                bearing = new Bearing(bearing.CartesianAngle + halfAngle);
                direction = (Direction)2;
                arcRadius = new ArcRadius(absRadius);
                arcDelta = new ArcDelta(halfAngle * 2.0);
            }
            else
            {
                bearing = new Bearing(bearing.CartesianAngle - halfAngle);
                arcRadius = new ArcRadius(absRadius);
                arcDelta = new ArcDelta(halfAngle * 2.0);
                direction = (Direction)1;
            }
            pvHorizAlign.AppendArc(bearing, arcRadius, arcDelta, direction);
        }

		/// <summary>
		/// Appends a spiral. AlignmentCalculator gives its start bearing and its direction from the
		/// signed radii.
		/// </summary>
		private static void AppendClothoid(MivatixHorizontalAlignment rdmHLine, Point3D pointFrom, Point3D pointTo, HorizontalAlignment pvHorizAlign)
        {
            double radiusFrom = rdmHLine.RadiusFrom;
            double radiusTo = rdmHLine.RadiusTo;
            double absRadiusFrom = Math.Abs(rdmHLine.RadiusFrom);
            double absRadiusTo = Math.Abs(rdmHLine.RadiusTo);
            double clotoidParam = rdmHLine.ClotoidParam;
            double dfrom = rdmHLine.Dfrom;
            // The spiral length is the station difference DTo - Dfrom, not the chord between the
            // two points.
            double spiralLength = rdmHLine.DTo - dfrom;
            AlignmentCalculator.ClothoidStartEndBearing(pointFrom, pointTo, radiusFrom, radiusTo, clotoidParam, out double startAzimuth, out double endAzimuth);
            Bearing bearing2 = Bearing.FromNorthAzimuth(startAzimuth);
            Direction direction = AlignmentCalculator.GetDirection(radiusFrom, radiusTo);
            // Before AppendSpiral, any radius whose magnitude is below 99999 is replaced by
            // 99999999; for example a radius of 0 is passed as 99999999.
            if (Math.Abs(absRadiusFrom) < 99999.0)
            {
                absRadiusFrom = 99999999.0;
            }
            if (Math.Abs(absRadiusTo) < 99999.0)
            {
                absRadiusTo = 99999999.0;
            }
            pvHorizAlign.AppendSpiral(bearing2, new Distance(spiralLength), new ArcRadius(absRadiusFrom), new ArcRadius(absRadiusTo), direction);
        }

		public void AddLine(MivatixInputLine rdmLine)
		{
			this.lines.Add(rdmLine);
		}

		public void AddResultTerrainSection(MivatixSectionTerrain aSection)
		{
			this.terrainSections.Add(aSection);
		}

		public int Adjustment
        {
			get => this.adjustment;
            set => this.adjustment = value;
        }

		public double ReferenceSurface
        {
			get => this.referenceSurface;
            set => this.referenceSurface = value;
        }

        /// <summary>
        /// Collects the distinct layer names over all terrain sections, in first-seen order. It
        /// returns an empty list when there are no sections.
        /// </summary>
        private List<string> GetTemplateNames()
        {
            List<string> list = new List<string>();
            if (this.terrainSections.Count > 0)
            {
                foreach (MivatixSectionTerrain mivatixSectionTerrain in this.terrainSections)
                {
                    foreach (MivatixLayerGeneral mivatixLayerGeneral in mivatixSectionTerrain.Layers)
                    {
                        if (this.IsNewItem(list, mivatixLayerGeneral.Name)) { list.Add(mivatixLayerGeneral.Name); }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Linear search using case-sensitive ordinal string equality. It returns false as soon as
        /// a match is found.
        /// </summary>
        private bool IsNewItem(List<string> arr, string item)
        {
            foreach (string text in arr)
            {
                if (text == item)
                { return false; }
            }
            return true;
        }

		/// <summary>
		/// Static list shared by every SecReader. CreateTemplateSurfaces clears it, and each
		/// surface created afterwards adds its serial number.
		/// </summary>
		private static List<uint> surfaceSerialNumbers = new List<uint>();
	}
}
