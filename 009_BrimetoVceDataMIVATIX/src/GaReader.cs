/*
 * Reads a pipe-separated cross-section text file into an in-memory centre line and a list of
 * terrain sections, then turns them into project objects. The constructor parses at once:
 * importCenterLine walks the file line by line, converting lengths from feet to meters, building
 * one input line of horizontal segments from the section start points and storing each section's
 * layers of surface points. ImportData must be called afterwards; for each stored line it creates
 * a profile with horizontal and vertical alignments, for centre lines one cross-section view and
 * design surface per layer name, and a corridor when exactly two surface serial numbers were
 * collected. Failures caught in the constructor and in ImportData go to warning and error lists
 * instead of reaching the caller, and the surface serial numbers live in a static list shared by
 * every instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.IO;

using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Data.MIVATIX
{
    internal partial class GaReader
    {
        #region variables

        private int _adjustment = 0;
        /// <summary>
        /// A fixed "." decimal separator makes every parse in this class independent of the current
        /// thread culture, so "12.5" reads the same on any machine.
        /// </summary>
        private static NumberFormatInfo numberFormat
            = new NumberFormatInfo { NumberDecimalSeparator = "." };
        /// <summary>
        /// Static, so shared by all instances. createCrossSections clears it, and each layer pass
        /// appends one surface serial number. ImportData reads index 0 as reference and existing
        /// ground and index 1 as the surface instruction target. A line that is not a centre line
        /// never clears it, so it sees whatever the last createCrossSections call left.
        /// </summary>
        private static List<uint> _existingGroundSurfaceSN = new List<uint>();
        /// <summary>
        /// Filled only through AddLine, which importCenterLine calls once at the end of a parse
        /// that recorded no error; ImportData creates one profile per entry.
        /// </summary>
        private readonly List<MivatixInputLine> _allLines = new List<MivatixInputLine>();
        /// <summary>
        /// Kept in strictly ascending station order by AddResultTerrainSection, which rejects any
        /// section not more than 0.01 beyond the last one.
        /// </summary>
        private readonly List<MivatixSectionTerrain> _terrainSections = new List<MivatixSectionTerrain>();
        private string _importName = string.Empty;
        /// <summary>
        /// Problems are collected here instead of thrown, so callers must read WarningMessages and
        /// ErrorMessages after constructing and after ImportData.
        /// </summary>
        private List<string> _warningMessages = new List<string>();
        /// <summary>
        /// importCenterLine checks this list before storing its line, so any error, including one
        /// recorded earlier on this instance, suppresses the whole parsed line.
        /// </summary>
        private List<string> _errorMessages = new List<string>();
        #endregion

        #region Constructor
        /// <summary>
        /// Parsing happens inside the constructor; any exception it throws, including the one from
        /// reading an empty file, ends up as an error message rather than propagating.
        /// </summary>
        public GaReader(Brimeto.Vce.Interfaces.Client.IProject iVceProject, string gaFile, GAImporter importer)
        {
            try
            {
                FileInfo gaFileInfo = new FileInfo(gaFile);
                //If Import name should be the same as the file name.
                _importName = gaFileInfo.Name.Replace(gaFileInfo.Extension, string.Empty);

                // importAlignment recomputes the same import name before parsing, so the name set
                // here is overwritten with an identical value.
                importAlignment(iVceProject, gaFile);
            }
            catch (Exception e)
            {
                this.AddErrorMessage(string.Format(e.Message));
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// Each stored line is turned into project objects in order. Every created serial number is
        /// added to rawData.RelatedObjects so the objects are tied to this raw data block. The try
        /// wraps the whole loop, so an exception on one line, such as the spiral check in
        /// createHorizontalAlignment, also stops every later line.
        /// </summary>
        public void ImportData(Brimeto.Vce.Interfaces.Client.IProject iVceProject, RawDataBlock rawData, GAImporter myImporter, IImportInformation PreviewImportManager)
        {
            try
            {
                foreach (MivatixInputLine mivatixObject in _allLines)
                {
                    var worldView = (WorldView)iVceProject.GetMemberContainer(MandatoryContainers.World);

                    // The alignment name is the import name, with "_" and the line Id appended
                    // when the Id is not empty: import "road" with Id "2" gives "road_2". The line
                    // built by importCenterLine has an empty Id here, so it takes the plain import
                    // name.
                    string aligName = _importName;
                    if (mivatixObject.Id != "")
                        aligName += @"_" + mivatixObject.Id;

                    //Create profile based on alignement line (set project cs)
                    var profile = worldView.Add(typeof(ProfileView).GUID) as ProfileView;
                    profile.HorizontalAlignment.Name = aligName;
                    rawData.RelatedObjects.Add(profile.SerialNumber);

                    // The horizontal alignment must be built first: createVerticalAlignment names
                    // its result from profile.HorizontalAlignment.Name, and the corridor template
                    // below uses the reference station set while appending the first segment.
                    createHorizontalAlignment(iVceProject, mivatixObject, profile, _importName);
                    createVerticalAlignment(rawData, mivatixObject, profile);
                    if (PreviewImportManager != null)
                        PreviewImportManager.AddMessage(LogReportMessageType.Information, StrongTypedStringTable.GaImporterMsg4 + profile.HorizontalAlignment.Name, profile.SerialNumber);

                    // Only centre lines get cross sections and surfaces; for other lines the
                    // static serial-number list keeps its previous contents.
                    if (mivatixObject.IsIsCenterLine)
                    {
                        myImporter.OnSetProgress(50);
                        this.createCrossSections(iVceProject, rawData, profile, myImporter, mivatixObject.EndStation, PreviewImportManager);
                    }

                    // createCrossSections adds one serial number per distinct layer name, so a
                    // corridor is created only when the parsed sections held exactly two layer
                    // names.
                    if (_existingGroundSurfaceSN.Count == 2)
                    {
                        //Create corridor
                        var corridorName = Model3D.GetUniqueName(_importName, null, worldView);
                        var corridor = worldView.Add(typeof(Corridor.Corridor).GUID) as Corridor.Corridor;
                        corridor.Name = corridorName;
                        rawData.RelatedObjects.Add(corridor.SerialNumber);

                        // The corridor's alignment is given by the profile's serial number, and
                        // the first layer's surface serves both as reference surface and as
                        // existing ground.
                        corridor.HorizontalAlignmentSerialNumber = profile.SerialNumber;
                        corridor.ReferenceSurfaces.Add(_existingGroundSurfaceSN[0]);
                        corridor.ExistingGroundSerialNumber = _existingGroundSurfaceSN[0];

                        //Create Template
                        var template = corridor.AddTemplate(String.Empty, profile.HorizontalAlignment.ReferenceStation);
                        rawData.RelatedObjects.Add(template.SerialNumber);
                        template.StationDistance = profile.HorizontalAlignment.ReferenceStation;
                        template.MaximumNodeSpacing = 2.1;

                        var surface = CorridorSurfaceHelper.CreateCorridorSurface(worldView, corridor, 0);
                        rawData.RelatedObjects.Add(surface.SerialNumber);

                        //Create SUrfaceInstruction
                        var surfaceInstruction = (SurfaceInstruction)TemplateBase.CreateInstruction(template,
                            TemplateBase.AvailableInstructions[typeof(SurfaceInstruction)]);
                        surfaceInstruction.TargetSurface = _existingGroundSurfaceSN[1];
                        template.Add(surfaceInstruction);
                    }
                    myImporter.OnSetProgress(30);
                }
            }
            catch (Exception e)
            {
                this.AddErrorMessage(string.Format(e.Message));
            }
        }

        internal void AddWarningMessage(string ssWarning)
        {
            this._warningMessages.Add(ssWarning);
        }

        internal void AddErrorMessage(string ssError)
        {
            this._errorMessages.Add(ssError);
        }
        #endregion

        #region Interface Properties
        internal string[] WarningMessages
        {
            // ToArray returns a new array, so callers cannot change the internal list through this
            // property; the same holds for the three properties below.
            get { return this._warningMessages.ToArray(); }
        }

        internal string[] ErrorMessages
        {
            get { return this._errorMessages.ToArray(); }
        }

        internal MivatixInputLine[] Lines
        {
            get { return this._allLines.ToArray(); }
        }

        internal MivatixSectionTerrain[] TerrainSections
        {
            get { return this._terrainSections.ToArray(); }
        }
        #endregion

        #region Privates
        /// <summary>
        /// The centre line is parsed before the vertical main line, so _allLines and
        /// _terrainSections are filled in that order.
        /// </summary>
        private void importAlignment(Brimeto.Vce.Interfaces.Client.IProject iVceProject, string gaFile)
        {
            FileInfo gaFileInfo = new FileInfo(gaFile);
            //If Import name should be the same as the file name.
            _importName = gaFileInfo.Name.Replace(gaFileInfo.Extension, "");

            importCenterLine(iVceProject, gaFile);
            importVerticalMainLine(iVceProject, gaFile);
        }

        /// <summary>
        /// Parses the file as a small state machine. curNaam holds the kind of the current line;
        /// each pass handles that line, then reads the next one and classifies it. A line starting
        /// with the layer tag is a section header, one '|' field is a layer separator, three fields
        /// are a surface point, two fields raise a warning. Lines shorter than two characters are
        /// skipped and not counted. All station, coordinate and offset values are converted from
        /// LinearType.Foot to LinearType.Meter with the project's linear units.
        /// </summary>
        private void importCenterLine(Brimeto.Vce.Interfaces.Client.IProject iVceProject, string gaFile)
        {
            string[] splits;

            if (IsThisCrossSectionFile(gaFile))
            {
                if (File.Exists(gaFile))
                {
                    string curNaam = "";

                    char[] separators = new char[1];
                    separators[0] = '|';
                    MivatixLayerGeneral sgSection = new MivatixLayerGeneral("", "");
                    int iCount = 0;
                    MivatixSectionTerrain sgSectionTerr = null;

                    string layerName = string.Empty;
                    string layerNumber = string.Empty;
                    // Counts the layers within the current section: each header resets it to 1 and
                    // each one-field line increments it. The layer number is the index and the
                    // layer name is index plus 18, so the second layer gets number "2" and name
                    // "20".
                    int aLineIndex = 1;
                    // True while the open layer has no surface point yet; a separator only stores
                    // the open layer in its section when this is false, so empty layers are
                    // dropped.
                    bool isPntEmpty = true;

                    string aStringLine;
                    // One input line collects every segment of the file; it is stored at the end
                    // only if no error was recorded.
                    MivatixInputLine mivatixLine = new MivatixInputLine(true, "");
                    double aElevation = 0.0;
                    double aStationToCut = 0.0;
                    double currentStation = 0.0;
                    double segmentStation = 0.0;

                    // Holds a single tab character; a surface point whose first field has a tab at
                    // position 0 or 1 gets its elevation negated.
                    string aTabGA = @"	";

                    // These three stay zero for the whole parse and are passed unchanged to every
                    // segment.
                    double addCoordX = 0;
                    double addCoordY = 0;
                    double addCoordZ = 0;

                    // Start point of the previous valid section header; each new segment runs from
                    // here to the current header's point.
                    double dFromPntX = 0;
                    double dFromPntY = 0;
                    double dFromPntZ = 0;

                    // Start point of the current header: X and Y from the header fields, Z either
                    // the station (three-field header) or the header's first value (five-field
                    // header).
                    double dStartPntX = 0;
                    double dStartPntY = 0;
                    double dStartPntZ = 0;

                    // Counts headers with a usable start point; a segment can only be formed from
                    // the second one on, because it needs a previous point.
                    int iPointCount = 0;
                    // endPoint and dToPntZ describe the most recent segment; they are used after
                    // the loop to append one closing segment beyond the last header.
                    Point3D endPoint = default(Point3D);
                    double dToPntZ = 0;

                    using (var reader = new StreamReader(gaFile))
                    {
                        // On an empty file ReadLine returns null and Trim throws; the
                        // constructor's catch turns that into an error message.
                        string aLine = reader.ReadLine().Trim();
                        iCount = iCount + 1;
                        splits = aLine.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                        curNaam = splits[0].Trim();
                        MivatixHorizontalAlignment oSBGHAline = null;
                        while (!reader.EndOfStream)
                        {
                            try
                            {
                                if (curNaam == gExtern.rMivatixCrossLayerTag)
                                {
                                    // The station is read from fixed columns: 18 characters
                                    // starting at index 2. double.Parse throws FormatException on
                                    // bad text, which the catch below records as a conversion
                                    // error for line iCount.
                                    double parsedStation = double.Parse(aLine.Substring(2, 18), numberFormat);
                                    currentStation = iVceProject.Units.Linear.Convert(LinearType.Foot, parsedStation, LinearType.Meter);
                                    layerName = Misc.getCardCode;
                                    aLineIndex = 1;
                                    layerNumber = aLineIndex.ToString();
                                    sgSectionTerr = new MivatixSectionTerrain(currentStation);
                                    // AddResultTerrainSection rejects a station not more than 0.01
                                    // past the previous one. A rejected station is retried with
                                    // 100000 added: after 5.0, a header at 5.005 is rejected with
                                    // a warning and then accepted as 100005.005. If the retry also
                                    // fails, the loop stops, but the closing segment is still
                                    // appended below.
                                    if (!AddResultTerrainSection(sgSectionTerr, iVceProject))
                                    {
                                        //Check station value against standard exceptions
                                        sgSectionTerr = new MivatixSectionTerrain(currentStation + 100000);
                                        if (!AddResultTerrainSection(sgSectionTerr, iVceProject))
                                        {
                                            break;
                                        }
                                    }
                                    sgSection = new MivatixLayerGeneral(layerName, layerNumber);
                                    isPntEmpty = true;

                                    // Only three- and five-field headers carry a start point; any
                                    // other field count leaves the previous point in place and
                                    // raises a warning.
                                    if (splits.Length == 3 || splits.Length == 5)
                                    {
                                        if (splits.Length == 3)
                                        {
                                            // Three fields: tag, X, Y. The station itself is used
                                            // as Z.
                                            dStartPntZ = currentStation;
                                            double.TryParse(splits[2], NumberStyles.Number, numberFormat, out dStartPntY);
                                            dStartPntY = iVceProject.Units.Linear.Convert(LinearType.Foot, dStartPntY, LinearType.Meter);
                                            double.TryParse(splits[1], NumberStyles.Number, numberFormat, out dStartPntX);
                                            dStartPntX = iVceProject.Units.Linear.Convert(LinearType.Foot, dStartPntX, LinearType.Meter);
                                        }
                                        else if (splits.Length == 5)
                                        {
                                            // Five fields: the Z value comes from field 1, X from
                                            // field 3 and Y from field 4.
                                            double.TryParse(splits[1], NumberStyles.Number, numberFormat, out dStartPntZ);
                                            dStartPntZ = iVceProject.Units.Linear.Convert(LinearType.Foot, dStartPntZ, LinearType.Meter);
                                            double.TryParse(splits[4], NumberStyles.Number, numberFormat, out dStartPntY);
                                            dStartPntY = iVceProject.Units.Linear.Convert(LinearType.Foot, dStartPntY, LinearType.Meter);
                                            double.TryParse(splits[3], NumberStyles.Number, numberFormat, out dStartPntX);
                                            dStartPntX = iVceProject.Units.Linear.Convert(LinearType.Foot, dStartPntX, LinearType.Meter);
                                        }
                                        // A header without coordinates gets Y equal to its
                                        // station, so the centre line runs along the Y axis at the
                                        // section's distance: station 30 with X and Y zero gives
                                        // point (0, 30).
                                        if (dStartPntX == 0 && dStartPntY == 0)
                                        {
                                            dStartPntY = currentStation;
                                        }

                                        iPointCount = iPointCount + 1;
                                        if (iPointCount > 1)
                                        {
                                            // Segment stations grow by a fixed 10 per segment (10,
                                            // 20, 30, ...) whatever the real spacing between
                                            // headers.
                                            segmentStation = segmentStation + 10.0;
                                            oSBGHAline = new MivatixHorizontalAlignment(segmentStation, dFromPntZ, addCoordX, addCoordY, addCoordZ,
                                                new Point3D(dFromPntX, dFromPntY, 0), new Point3D(dStartPntX, dStartPntY, 0), 0, 0, dStartPntZ);
                                            mivatixLine.Add(oSBGHAline);

                                            Vector3D iVector3D = new Vector3D(
                                                new Point3D(dFromPntX, dFromPntY, 0),
                                                            new Point3D(dStartPntX, dStartPntY, 0));

                                            // endPoint adds the step from the previous point to
                                            // the current point onto the current point, and
                                            // dToPntZ keeps that step's 2D length; a step between
                                            // (0, 0) and (3, 4) has length 5.
                                            endPoint = new Point3D(dStartPntX, dStartPntY, 0) + iVector3D;
                                            dToPntZ = iVector3D.Length2D;
                                        }

                                        // The current start point becomes the previous one for the
                                        // next header, whether or not a segment was created.
                                        dFromPntY = dStartPntY;
                                        dFromPntX = dStartPntX;
                                        dFromPntZ = dStartPntZ;
                                    }
                                    else
                                    {
                                        AddWarningMessage(string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, iCount));
                                    }
                                }
                                else if (curNaam == gExtern.rMivatixCrossPtTag)
                                {
                                    // A separator closes the open layer, storing it only if it
                                    // received points, and opens a new one using the name and
                                    // number set when this line was classified.
                                    if (!isPntEmpty)
                                    {
                                        sgSectionTerr.Add(sgSection);
                                    }
                                    sgSection = new MivatixLayerGeneral(layerName, layerNumber);
                                    isPntEmpty = true;
                                }

                                else if (curNaam == gExtern.rMivatixCrossHPlusMintus)
                                {
                                    aStringLine = splits[0];
                                    // Field 1 is the elevation and field 2 the offset; TryParse
                                    // leaves 0 on failure instead of throwing, so a bad number
                                    // silently becomes zero.
                                    double.TryParse(splits[1], NumberStyles.Number, numberFormat, out aElevation);
                                    aElevation = iVceProject.Units.Linear.Convert(LinearType.Foot, aElevation, LinearType.Meter);
                                    double.TryParse(splits[2], NumberStyles.Number, numberFormat, out aStationToCut);
                                    aStationToCut = iVceProject.Units.Linear.Convert(LinearType.Foot, aStationToCut, LinearType.Meter);

                                    if (aStringLine.Substring(0, 1) == aTabGA || aStringLine.Substring(1, 1) == aTabGA)
                                    {
                                        aElevation = -aElevation;
                                    }

                                    // The label is cleared after the tab test, so every surface
                                    // point is stored with an empty name.
                                    aStringLine = "";

                                    sgSection.Add(new MivatixSurfacePoint(aElevation, aStationToCut, aStringLine));
                                    isPntEmpty = false;
                                }
                            }
                            catch (FormatException)
                            {
                                AddErrorMessage(string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, iCount));
                            }
                            catch (Exception)
                            {
                                AddErrorMessage(string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, iCount));
                            }
                            aLine = reader.ReadLine().Trim();
                            // Short lines reset the kind so the next pass does nothing; iCount is
                            // not incremented, so reported line numbers count only lines of two or
                            // more characters.
                            if (aLine.Length < 2)
                            {
                                curNaam = string.Empty;
                                continue;
                            }
                            else
                            {
                                iCount = iCount + 1;
                            }
                            //A PrjType line
                            if (aLine.Substring(0, 2) == gExtern.rMivatixCrossLayerTag)
                            {
                                curNaam = gExtern.rMivatixCrossLayerTag;
                                splits = aLine.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                            }
                            else
                            {
                                splits = aLine.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                                curNaam = splits[0].Trim();
                                // With one field, the layer index advances here, before the
                                // separator is handled, so the layer opened by that separator
                                // already carries the new name and number.
                                if (splits.Length == 1)
                                {
                                    curNaam = gExtern.rMivatixCrossPtTag;
                                    aLineIndex = aLineIndex + 1;
                                    layerNumber = aLineIndex.ToString();
                                    layerName = (aLineIndex + 18).ToString();
                                }
                                else
                                    if (splits.Length == 2)
                                    {
                                        AddWarningMessage(string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, iCount));
                                    }
                                    else
                                        if (splits.Length == 3)
                                        {
                                            // Any other field count leaves curNaam as the first
                                            // field's text, and the line is handled only if that
                                            // text matches one of the tags.
                                            curNaam = gExtern.rMivatixCrossHPlusMintus;
                                        }
                            }
                        }

                        // Appends the closing segment from the last header point towards the
                        // extrapolated endPoint; with fewer than two usable headers, endPoint is
                        // still its default value.
                        segmentStation = segmentStation + 10.0;
                        oSBGHAline = new MivatixHorizontalAlignment(segmentStation, dFromPntZ, addCoordX, addCoordY, addCoordZ,
                                                                  new Point3D(dFromPntX, dFromPntY, 0),
                                                                  endPoint, 0, 0, dFromPntZ + dToPntZ);

                        mivatixLine.Add(oSBGHAline);
                        // Returning here means no line is stored, so ImportData does nothing for
                        // this file even though the terrain sections were kept.
                        if (_errorMessages.Count > 0)
                        {
                            return;
                        }
                        AddLine(mivatixLine);
                    }
                }
            }
        }

        /// <summary>
        /// Converts the stored segments into one horizontal alignment in order. The first segment's
        /// start point and start station become the alignment reference. Each segment is then
        /// appended by type: a straight when both radii are below 0.00001, an arc when the start
        /// radius is nonzero and the clothoid parameter is below 0.00001, otherwise a spiral.
        /// </summary>
        private static void createHorizontalAlignment(Brimeto.Vce.Interfaces.Client.IProject iVceProject, MivatixInputLine mivatixObject,
                                                                ProfileView profile, string importName)
        {
            Point3D pFrom = new Point3D();
            Point3D pTo = new Point3D();
            MivatixHorizontalAlignment prevSegment = null;
            for (int i = 0; i < mivatixObject.HorizontalAlignments.Length; i++)
            {
                MivatixHorizontalAlignment sgHorAlign = mivatixObject.HorizontalAlignments[i];
                pFrom = new Point3D(sgHorAlign.Stp.X, sgHorAlign.Stp.Y, 0);
                pTo = new Point3D(sgHorAlign.Slp.X, sgHorAlign.Slp.Y, 0);

                if (i > 0)
                {
                    prevSegment = mivatixObject.HorizontalAlignments[i - 1];
                }
                if (i == 0)
                {
                    profile.HorizontalAlignment.ReferenceLocation = pFrom;
                    profile.HorizontalAlignment.ReferenceStation = sgHorAlign.Dfrom;
                }

                Vector3D vector = new Vector3D(pFrom, pTo);
                double dAzimuth;
                Distance dLength = new Distance(vector.Length2D);
                HorizontalAlignment aliLine = profile.HorizontalAlignment;
                dAzimuth = vector.Azimuth;

                // The layer is set again for every segment with the same arguments; centre lines
                // use the alignment name, other lines the import name plus "_Incline".
                if (mivatixObject.IsIsCenterLine)
                {
                    aliLine.Layer = MIVATIXUtilities.DetermineLayer(string.Empty, aliLine.Name, iVceProject as Project);
                }
                else
                {
                    aliLine.Layer = MIVATIXUtilities.DetermineLayer(string.Empty, importName + "_Incline", iVceProject as Project);
                }

                if (Math.Abs(sgHorAlign.RadiusFrom) < 0.00001 && Math.Abs(sgHorAlign.RadiusTo) < 0.00001)
                {
                    aliLine.AppendLine(Bearing.FromNorthAzimuth(dAzimuth), dLength); //Straight line
                }
                else if (sgHorAlign.RadiusFrom != 0.0 && Math.Abs(sgHorAlign.ClotoidParam) < 0.00001)
                {
                    // Long arcs are appended piecewise: one arc to each split point from the
                    // running start point, then a final arc from the last split point to the
                    // segment end pTo.
                    LongArcSplitter SplitLooper = new LongArcSplitter(sgHorAlign.Dfrom, sgHorAlign.DTo, sgHorAlign.Stp, sgHorAlign.Slp, sgHorAlign.RadiusFrom);
                    if (SplitLooper.IsLongArc)
                    {
                        Point3D[] Splits = SplitLooper.SplitCurvePoints();

                        for (int j = 0; j < Splits.Length; j = j + 1)
                        {
                            Point3D aConvertPnt = Splits[j];
                            Point3D newdTo = new Point3D(aConvertPnt.X, aConvertPnt.Y);
                            dLength = new Distance(vector.Length2D);
                            ProcessArc(sgHorAlign.RadiusFrom, pFrom, newdTo, dLength, aliLine);
                            pFrom = newdTo;
                            vector = new Vector3D(pFrom, newdTo);
                        }
                        vector = new Vector3D(pFrom, pTo);
                        dLength = new Distance(vector.Length2D);
                        ProcessArc(sgHorAlign.RadiusFrom, pFrom, pTo, dLength, aliLine);
                    }
                    else
                    {
                        ProcessArc(sgHorAlign.RadiusFrom, pFrom, pTo, dLength, aliLine);
                    }
                }
                else
                {
                    //There is a Clothoid.
                    if (sgHorAlign.IsClothoid)
                    {
                        // When two spirals follow each other, a zero-length arc is inserted at the
                        // joint, using the previous spiral's end radius or, if that is zero, this
                        // spiral's start radius; when both are zero nothing is inserted.
                        if (i > 0)
                        {
                            if (prevSegment.IsClothoid)
                            {
                                if (prevSegment.RadiusTo != 0)
                                {
                                    ProcessArc(prevSegment.RadiusTo, pFrom, pFrom, (Distance)0.0, aliLine);
                                }
                                else if (sgHorAlign.RadiusFrom != 0)
                                {
                                    ProcessArc(sgHorAlign.RadiusFrom, pFrom, pFrom, (Distance)0.0, aliLine);
                                }
                            }
                        }
                        ProcessSpiral(sgHorAlign, pFrom, pTo, aliLine);
                    }
                    else
                    {
                        // The exception leaves this method and is caught in ImportData, which
                        // records it and stops handling the remaining lines.
                        Exception ex = new Exception("No Clothoid Param 1 found");
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Parse an arc that is translated into the horizontal alignment line.
        /// </summary>
        /// <param name="dRadius"></param>
        /// <param name="pFrom"></param>
        /// <param name="pTo"></param>
        /// <param name="dLength"></param>
        /// <param name="iAlignment"></param>
        private static void ProcessArc(double dRadius, Point3D pFrom, Point3D pTo, Distance dLength, Brimeto.Vce.Alignment.HorizontalAlignment iAlignment)
        {
            // For a chord length c and radius R, the half angle is tau = asin(c / 2R) and the
            // arc's central angle is 2·tau: a chord of 10 on radius 10 gives tau = π/6 and a 60°
            // arc. A chord longer than 2R makes Asin return NaN.
            double dTau;
            ArcDelta aaDelta;
            Direction cwDirection = Direction.Clockwise;
            double radius = System.Math.Abs(dRadius);
            dTau = System.Math.Asin(dLength.Value / 2 / radius);
            aaDelta = new ArcDelta(dTau * 2);
            // The chord bearing from pFrom to pTo is turned by tau to get the arc's start tangent,
            // since the tangent-chord angle is half the central angle. A positive radius turns it
            // by +tau and runs the arc clockwise; a negative radius turns it by −tau and runs it
            // counterclockwise.
            Bearing bearFromAxis = Bearing.FromNorthAzimuth(Line2D.Direction(pFrom, pTo));

            if (dRadius > 0)
            {
                bearFromAxis = new Bearing(bearFromAxis.CartesianAngle + dTau);
            }
            else
            {
                bearFromAxis = new Bearing(bearFromAxis.CartesianAngle - dTau);
                cwDirection = Direction.CounterClockwise;
            }

            ArcRadius pRadius = new ArcRadius(radius);
            iAlignment.AppendArc(bearFromAxis, pRadius, aaDelta, cwDirection);
        }

        private static void ProcessSpiral(MivatixHorizontalAlignment hsAlign, Point3D pFrom, Point3D pTo, Brimeto.Vce.Alignment.HorizontalAlignment iAlignment)
        {
            // The spiral length is the station difference DTo − Dfrom, while the bearing comes
            // from the chord between the two points.
            double dStartRad, dEndRad, clothoidParam, dLength, dStartDirection, dEndDirection;
            dStartRad = Math.Abs(hsAlign.RadiusFrom);
            dEndRad = Math.Abs(hsAlign.RadiusTo);
            dLength = hsAlign.DTo - hsAlign.Dfrom;
            clothoidParam = hsAlign.ClotoidParam;
            Bearing bFrom = null;
            // A radius below 0.00001 is replaced by a very large radius, so that end of the spiral
            // is effectively straight instead of having zero radius.
            if ((Math.Abs(dStartRad) < 0.00001))
            {
                dStartRad = 99999999999999;
            }
            if (Math.Abs(dEndRad) < 0.00001)
            {
                dEndRad = 99999999999999;
            }

            //Calculate the startdirection and the endbearing arcording to the GA file values
            AlignmentCalculator.ClothoidStartEndBearing(pFrom, pTo, hsAlign.RadiusFrom, hsAlign.RadiusTo, clothoidParam, out dStartDirection, out dEndDirection);
            bFrom = Bearing.FromNorthAzimuth(dStartDirection);
            Brimeto.Vce.Alignment.Parameters.Direction iDir = AlignmentCalculator.GetDirection(hsAlign.RadiusFrom, hsAlign.RadiusTo);
            iAlignment.AppendSpiral(bFrom, (Distance)dLength, (ArcRadius)dStartRad, (ArcRadius)dEndRad, iDir);
        }

        private void createCrossSections(Brimeto.Vce.Interfaces.Client.IProject iVceProject,
                    RawDataBlock rawData, Brimeto.Vce.Alignment.ProfileView profile, GAImporter importer, double endingStation,
                                                IImportInformation PreviewImportManager)
        {
            // Clearing first makes the static list hold exactly one serial number per layer of
            // this call, in the order createLayerList returns the names.
            _existingGroundSurfaceSN.Clear();
            foreach (string layerName in createLayerList())
            {
                this.createLayerCrossSections(layerName, iVceProject, rawData, profile, importer, endingStation, PreviewImportManager);
            }
        }

        /// <summary>
        /// Builds everything for one layer name. Each terrain section with points on either side of
        /// this layer becomes a stored cross section in a new cross-section view. Those sections
        /// then feed a new design surface model, whose serial number is appended to the static
        /// list. The surface is created even when no section had points for the layer.
        /// </summary>
        private void createLayerCrossSections(string layerName, Brimeto.Vce.Interfaces.Client.IProject iVceProject,
                    RawDataBlock rawData, Brimeto.Vce.Alignment.ProfileView profile, GAImporter importer, double endingStation,
                                                IImportInformation PreviewImportManager)
        {
            List<ISnapIn> crossSections = new List<ISnapIn>();
            Model3D vObjModel3d;
            string sAlignName;
            CrossSectionView xsView = profile.Create_XS_View();
            rawData.RelatedObjects.Add(xsView.SerialNumber);

            MivatixSectionTerrain[] aMivatixSectionTerr = TerrainSections;
            // Names combine layer and import name, e.g. layer "20" of import "road" gives
            // "20.road".
            sAlignName = layerName + "." + this._importName;
            double currentStation = profile.HorizontalAlignment.ReferenceStation;
            double processBarStation = endingStation - currentStation;

            //Create terrain from CL file.
            for (int iAlightmentIndex = 0; iAlightmentIndex < aMivatixSectionTerr.Length; iAlightmentIndex++)
            {
                MivatixSectionTerrain sectionInstance = aMivatixSectionTerr[iAlightmentIndex];

                // currentStation never changes in this loop, so the test has the same result for
                // every section.
                if ((endingStation - currentStation) > 10)
                    importer.OnSetProgress((int)(20 + 20 * (endingStation - sectionInstance.Section / processBarStation)));
                MivatixSurfacePoint[] aNegPrntLine = sectionInstance.GetSurfaceNeg(layerName);
                MivatixSurfacePoint[] aPosPrntLine = sectionInstance.GetSurfacePos(layerName);
                if (aNegPrntLine.Length >= 1 || aPosPrntLine.Length >= 1)
                {
                    var xs = (StoredCrossSection)xsView.Add(typeof(StoredCrossSection));
                    crossSections.Add(xs);

                    xs.ElevationType = StoredCrossSection.TypeOfElevation.EleTop;
                    xs.Station = sectionInstance.Section;
                    rawData.RelatedObjects.Add(xs.SerialNumber);

                    xs.Name = sectionInstance.ToString();
                    xs.Layer = determineLayer(sAlignName, iVceProject as Project);
                    xs.Color = Color.White;

                    // The negative side is added from its last element to its first, and the
                    // positive side follows in its stored order, giving one continuous node
                    // sequence.
                    int p1EndIndex = aNegPrntLine.Length - 1;
                    // Starting at MinValue ensures the first point is always added. Afterwards a
                    // point is skipped only when it equals the point added just before it, so (−5,
                    // 1) followed by (−5, 1) yields one node.
                    double lastX = double.MinValue;
                    double lastY = double.MinValue;
                    for (int cPoint = p1EndIndex; cPoint >= 0; cPoint = cPoint - 1)
                    {
                        MivatixSurfacePoint xsPoint = aNegPrntLine[cPoint];
                        StoredCrossSection.CrossSectionNode xsNode
                             = new StoredCrossSection.CrossSectionNode();
                        //Regarding removing points at the same location
                        if (lastX == xsPoint.DDistance && lastY == xsPoint.DElevDiff)
                            continue;
                        xsNode.X = xsPoint.DDistance;
                        xsNode.Y = xsPoint.DElevDiff;
                        xsNode.Name = xsPoint.DName;
                        xs.AddNode(xsNode);
                        lastX = xsPoint.DDistance;
                        lastY = xsPoint.DElevDiff;

                    }
                    //Right line
                    foreach (MivatixSurfacePoint xsPoint in aPosPrntLine)
                    {
                        StoredCrossSection.CrossSectionNode xsNode = new StoredCrossSection.CrossSectionNode();
                        //Regarding removing points at the same location
                        if (lastX == xsPoint.DDistance && lastY == xsPoint.DElevDiff)
                            continue;
                        xsNode.X = xsPoint.DDistance;
                        xsNode.Y = xsPoint.DElevDiff;
                        xsNode.Name = xsPoint.DName;
                        xs.AddNode(xsNode);
                        lastX = xsPoint.DDistance;
                        lastY = xsPoint.DElevDiff;
                    }
                }
            }
            WorldView worldView = profile.GetSite() as Brimeto.Vce.Core.Components.WorldView;
            // One surface cross section per layer links the view to the new model through its
            // serial number.
            var surface  = (SurfaceCrossSection)xsView.Add(typeof(SurfaceCrossSection));
            rawData.RelatedObjects.Add(surface.SerialNumber);
            //Create Surface from CL file.

            vObjModel3d = (Model3D)worldView.Add(typeof(Model3D));
            // The serial number is appended before the model is named; its position in the list is
            // what the corridor in ImportData relies on.
            _existingGroundSurfaceSN.Add(vObjModel3d.SerialNumber);
            surface.SurfaceSerialNumber = vObjModel3d.SerialNumber;
            vObjModel3d.Classification = SurfaceClassification.Design;
            vObjModel3d.Name = Model3D.GetUniqueName(sAlignName,vObjModel3d, worldView);
            // This layer's stored cross sections become the influences from which the surface
            // model is built.
            ICollectionOfEntities aFCollect = new Brimeto.Vce.Core.SelectionCollection(crossSections);
            rawData.RelatedObjects.Add(vObjModel3d.SerialNumber);
            vObjModel3d.AddInfluences(aFCollect);
            if (PreviewImportManager != null)
                PreviewImportManager.AddMessage(LogReportMessageType.Information, StrongTypedStringTable.GaImporterMsg2 + layerName, vObjModel3d.SerialNumber);
        }

        /// <summary>
        /// The first record fixes the beginning station and elevation. Later records are appended
        /// only when their station is not below the last accepted one: stations 0, 50, 40, 80 keep
        /// 0, 50 and 80, and an equal station is still appended. A nonzero radius adds a point of
        /// intersection with a curve, zero a plain one.
        /// </summary>
        private static void createVerticalAlignment(RawDataBlock rawData, MivatixInputLine sg_Object, Brimeto.Vce.Alignment.ProfileView profile)
        {
            Brimeto.Vce.Alignment.VerticalAlignment iVertAlign = (Brimeto.Vce.Alignment.VerticalAlignment)profile.Add(typeof(Brimeto.Vce.Alignment.VerticalAlignment));
            rawData.RelatedObjects.Add(iVertAlign.SerialNumber);
            string vertAliName;
            int i;
            double tmpStation;
            vertAliName = profile.HorizontalAlignment.Name + ".V";
            iVertAlign.Name = vertAliName;
            tmpStation = 0.0;
            for (i = 0; i < sg_Object.VerticalAlignments.Length; i++)
            {
                MivatixVerticalAlignment mivatixObject = sg_Object.VerticalAlignments[i];
                if (i == 0)
                {
                    iVertAlign.BeginningStation = mivatixObject.Section;
                    iVertAlign.BeginningElevation = (Elevation)mivatixObject.Elevation;
                    tmpStation = mivatixObject.Section;
                }
                else
                {
                    if (mivatixObject.Section >= tmpStation)
                    {
                        if (mivatixObject.Radius != 0.0)
                        {
                            iVertAlign.AppendPIVPT((HorizontalDistance)mivatixObject.Section, new Elevation(mivatixObject.Elevation), (Distance)mivatixObject.Radius);
                        }
                        else
                        {
                            iVertAlign.AppendVPI((HorizontalDistance)mivatixObject.Section, new Elevation(mivatixObject.Elevation));
                        }
                        tmpStation = mivatixObject.Section;
                    }
                }
            }
        }

        public void AddLine(MivatixInputLine aLine)
        {
            _allLines.Add(aLine);
        }

        /// <summary>
        /// The first section is always accepted. Later ones need a station more than 0.01 past the
        /// last accepted one: after 120.00, 120.005 is rejected with a warning naming the formatted
        /// station, while 120.02 is accepted. Lower stations are rejected the same way.
        /// </summary>
        public bool AddResultTerrainSection(MivatixSectionTerrain aTerrSectiont, Brimeto.Vce.Interfaces.Client.IProject iVceProject)
        {
            if (this._terrainSections.Count > 0)
            {
                double dlt = 0.01;
                if (this._terrainSections[(this._terrainSections.Count - 1)].Section + dlt >= aTerrSectiont.Section)
                {
                    string sSection = ((Brimeto.Vce.Interfaces.Units.IUnit<Brimeto.Vce.Interfaces.Units.LinearType, double>)iVceProject.Units.Station).Format(aTerrSectiont.Section);
                    string sWarning = string.Format(StrongTypedStringTable.GAcrossSectionsDuplicateFound, sSection);
                    AddWarningMessage(sWarning);
                    return false;
                }
            }
            this._terrainSections.Add(aTerrSectiont);
            return true;
        }

        /// <summary>
        /// Checks only the opening lines of the file against fixed prefixes. flagVertAli, once set
        /// by a line starting with the 15-character marker, stays set, and only then is the second
        /// marker tested. The loop ends after the 19th line or at end of stream and returns false.
        /// A missing or empty file also returns false.
        /// </summary>
        public static bool IsThisAlignmentFile(string file)
        {
            string aStringLine = string.Empty;
            int iLine = 0;
            if (File.Exists(file))
            {
                using (StreamReader oReader = new StreamReader(file))
                {
                    if (!oReader.EndOfStream)
                    {
                        bool flagVertAli = false;
                        aStringLine = oReader.ReadLine().Trim();
                        while (!oReader.EndOfStream)
                        {
                            if (aStringLine.Length > 9)
                            {
                                if (aStringLine.Substring(0, 9) == (@"DesignTools"))
                                {
                                    oReader.Close();
                                    oReader.Dispose();

                                    return true;
                                }
                                if (aStringLine.Substring(0, 15) == @"ScDLandDesignSW")
                                {
                                    flagVertAli = true;
                                }
                                if (flagVertAli)
                                {
                                    if (aStringLine.Substring(0, 11) == @"STEENHUISEN")
                                    {
                                        oReader.Close();
                                        oReader.Dispose();

                                        return true;
                                    }
                                }

                            }
                            if (aStringLine.Length > 15)
                            {
                                if (aStringLine.Substring(0, 15) == (@"ScDLandDesignSW"))
                                {
                                    flagVertAli = true;
                                }
                                if (flagVertAli)
                                {
                                    if (aStringLine.Substring(0, 16) == (@"LLANDDESIGNSOFTWARE"))
                                    {
                                        oReader.Close();
                                        oReader.Dispose();

                                        return true;
                                    }
                                }
                            }
                            aStringLine = oReader.ReadLine().Trim();
                            iLine = iLine + 1;
                            // iLine counts lines read after the first, so the scan stops once 19
                            // further lines have been read.
                            if (iLine > 18)
                            {
                                break;
                            }
                        }
                    }
                    oReader.Close();
                    oReader.Dispose();
                }
            }
            return false;
        }
        #endregion Privates

        #region Statics
        /// <summary>
        /// Requires a line longer than 18 characters that passes the prefix test, followed directly
        /// by two lines that each split into exactly three non-empty fields on '|'. A missing or
        /// empty file returns false.
        /// </summary>
        public static bool IsThisCrossSectionFile(string file)
        {
            string aStringLine = string.Empty;

            if (File.Exists(file))
            {
                using (StreamReader oReader = new StreamReader(file))
                {
                    if (!oReader.EndOfStream)
                    {
                        aStringLine = oReader.ReadLine().Trim();
                        int iLine = 0;
                        while (!oReader.EndOfStream)
                        {
                            if (aStringLine.Length > 18)
                            {
                                if (aStringLine.Substring(0, 2) == (@"STEENHUISEN"))
                                {
                                    char[] separators ={ '|' };
                                    aStringLine = oReader.ReadLine().Trim();
                                    if (aStringLine.Split(separators, StringSplitOptions.RemoveEmptyEntries).Length == 3)
                                    {
                                        aStringLine = oReader.ReadLine().Trim();
                                        if (aStringLine.Split(separators, StringSplitOptions.RemoveEmptyEntries).Length == 3)
                                        {
                                            oReader.Close();
                                            oReader.Dispose();
                                            return true;
                                        }
                                    }
                                }
                            }
                            aStringLine = oReader.ReadLine().Trim();
                            // Only lines starting with sNameColonLineHor advance iLine, so the
                            // scan runs to the end of the file unless more than 20 such lines
                            // appear first.
                            if (aStringLine.StartsWith(sNameColonLineHor))
                            {
                                iLine = iLine + 1;
                            }
                            // check just in case, to aviod a forever loop.
                            if (iLine > 20)
                            {
                                break;
                            }
                        }
                    }
                    oReader.Close();
                    oReader.Dispose();
                }
            }
            return false;
        }
        #endregion Statics

        public int Adjustment
        {
            get
            {
                return this._adjustment;
            }
            set
            {
                this._adjustment = value;
            }
        }

        /// <summary>
        /// Collects each distinct layer name across all sections, in first-seen order; with no
        /// sections the list is empty, so createCrossSections creates no surfaces and no corridor
        /// can follow.
        /// </summary>
        private List<string> createLayerList()
        {
            var iReturn = new List<string>();
            if (_terrainSections.Count > 0)
            {
                foreach (MivatixSectionTerrain oTerrSect in _terrainSections)
                {
                    MivatixLayerGeneral[] AOutEntities = oTerrSect.Layers;
                    for (int i = 0; i < AOutEntities.Length; i++)
                    {
                        MivatixLayerGeneral sg = AOutEntities[i];

                        if (!isInList(iReturn, sg.Name))
                        {
                            iReturn.Add(sg.Name);
                        }
                    }
                }
            }
            return iReturn;
        }

        /// <summary>
        /// A linear search using string ==, which compares ordinally and case-sensitively, so "a"
        /// and "A" count as different layers.
        /// </summary>
        private bool isInList(List<string> aList, string aName)
        {
            foreach (string aString in aList)
            {
                if (aString == aName)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
