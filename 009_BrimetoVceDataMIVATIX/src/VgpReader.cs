/*
 * Reads a text file whose sections start with an H or G token and whose records begin with "|H" or
 * "|G", turning them into horizontal elements (lines, arcs, spirals) and vertical intersection
 * points. The constructor parses the file at once into m_Lines, and ImportData later turns each
 * parsed entry into a ProfileView in the project, so construction must come first. Parsing fills
 * one MivatixInputLine and adds it only when no exception occurs, so m_Lines holds zero or one
 * entry. Failures do not propagate; they are gathered as text in the warning and error lists,
 * which callers read afterwards.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.MIVATIX {
    public class VgpReader {
        /// <summary>
        /// Counts every line read, including skipped header lines, so error messages can report
        /// where parsing stopped.
        /// </summary>
        private               int                    m_CurrentLine = 0;
        private readonly      List<MivatixInputLine>     m_Lines       = new List<MivatixInputLine>();
        private               List<string>           m_WarningMessages = new List<string>();
        private               List<string>           m_ErrorMessages   = new List<string>();
        private               string                 m_AlignmentName = "";
        /// <summary>
        /// Forces "." as the decimal separator whatever the current culture, so "12.5" parses as
        /// 12.5 even where the culture uses commas.
        /// </summary>
        private static        NumberFormatInfo       numberFormatInfo = new NumberFormatInfo() { NumberDecimalSeparator = "." };

        /// <summary>
        /// Parsing happens here, and any exception becomes an error message rather than escaping,
        /// so callers must check ErrorMessages to learn whether anything was read.
        /// </summary>
        public VgpReader(string fileName) {
            try {
                FileInfo info = new FileInfo(fileName);
                // Replace removes every occurrence of the extension text, e.g. "road.vgp" gives
                // "road"; a name without extension passes an empty string to Replace, which throws
                // and is recorded as an error before any reading.
                m_AlignmentName = info.Name.Replace(info.Extension, "");
                Read_VGP_File(fileName);
            }
            catch (Exception exception) {
                AddErrorMessage(string.Format(exception.Message));
            }
        }

        /// <summary>
        /// For each parsed entry, creates a ProfileView in the alignments container, names it after
        /// the file, appends horizontal then vertical geometry, and links its serial number to
        /// importedFile. An exception stops the loop and is recorded; objects already added stay in
        /// the project.
        /// </summary>
        public void ImportData(IProject iProject, RawDataBlock importedFile, GtImporter importer, IImportInformation importInformation) {
            ProfileView profileView = null;
            try {
                foreach (var line in m_Lines) {
                    profileView = iProject.GetMemberContainer(MandatoryContainers.Alignments).Add(typeof(ProfileView).GUID) as ProfileView;
                    profileView.HorizontalAlignment.Name = m_AlignmentName;
                    AddHorizontal(iProject, line, profileView, m_AlignmentName);
                    AddVertical(importedFile, line, profileView);
                    importedFile.RelatedObjects.Add(profileView.SerialNumber);

                    if (importInformation != null) {
                        importInformation.AddMessage(LogReportMessageType.Information, StrongTypedStringTable.GtImporterMsg4 + profileView.HorizontalAlignment.Name, profileView.SerialNumber);
                    }
                }
            }
            catch (Exception exception) {
                AddErrorMessage(string.Format(exception.Message));
            }
        }

        internal void AddWarningMessage(string message) {
            m_WarningMessages.Add(message);
        }

        internal void AddErrorMessage(string message) {
            m_ErrorMessages.Add(message);
        }

        /// <summary>
        /// ToArray returns a new array each call, so callers cannot alter the internal lists.
        /// </summary>
        internal string[] WarningMessages => m_WarningMessages.ToArray();

        internal string[] ErrorMessages => m_ErrorMessages.ToArray();

        internal MivatixInputLine[] Lines => m_Lines.ToArray(); 

        private void AddLine(MivatixInputLine line) {
            m_Lines.Add(line);
        }

        /// <summary>
        /// Does nothing, and records no message, when the file does not exist. Lines before the
        /// first whose first token is "H" are skipped; after that each pass of the outer loop
        /// handles one section chosen by s1.
        /// </summary>
        private void Read_VGP_File(string file) {
            if (File.Exists(file)) {
                string[] strs;
                string  s1  = "";
                char[]  chr = new char[] { ' ' };
                StreamReader sr = new StreamReader(file);
                // On an empty file ReadLine yields null and Trim throws; that exception reaches
                // the constructor's catch and becomes an error message.
                string line = sr.ReadLine().Trim();
                m_CurrentLine += 1;
                strs = line.Split(chr, StringSplitOptions.RemoveEmptyEntries);
                if (strs != null && line != "" && strs.Length != 0) {
                    s1 = strs[0].Trim();
                }
                // If no H token is found, the stream is at its end, the section loop below is
                // skipped, and an empty entry is still added.
                while (s1 != "H" && !sr.EndOfStream) {
                    line = sr.ReadLine().Trim();
                    m_CurrentLine += 1;
                    strs = line.Split(chr, StringSplitOptions.RemoveEmptyEntries);
                    if (strs != null) {
                        if (line != "") {
                            if (strs.Length != 0) {
                                s1 = strs[0].Trim();
                            }
                        }
                    }
                }
                // Collects every horizontal and vertical element of the file into one entry.
                var mivatixInputLine = new MivatixInputLine(true, "");
                try {
                    while (!sr.EndOfStream) {
                        if (s1 == "H") {
                            // This first record line is not trimmed, and a line shorter than two
                            // characters makes Substring throw, which lands in the general catch.
                            line = sr.ReadLine();
                            m_CurrentLine += 1;
                            // These values are reset once per H section, not per element, so a
                            // field missing from a record keeps the value of the previous element
                            // in the same section.
                            double X_From = 0, Y_From = 0, R_From = 0, A_To = 0, X_To = 0, Y_To = 0,
                                R_To = 0, Station_To = 0, Angle = 0, Clothoid_Param=0;
                            var moreData = false;
                            // Records are read until one no longer starts with "|H". s1 keeps the
                            // last record's token afterwards, so the G branch runs only after s1
                            // is set to "G" at the bottom of the outer loop.
                            while (line.Substring(0, 2) == "|H") {
                                strs = line.Split(chr, StringSplitOptions.RemoveEmptyEntries);
                                if (strs.Length != 0) {
                                    s1 = strs[0].Trim();
                                }

                                // The radius, parameter, station and angle come from fixed token
                                // positions of the "|H|C" record.
                                if (s1 == "|H|C") {
                                    if (strs.Length > 15) {
                                        double.TryParse(strs[3], NumberStyles.Number, numberFormatInfo, out R_From);
                                        double.TryParse(strs[4], NumberStyles.Number, numberFormatInfo, out A_To);
                                        double.TryParse(strs[19], NumberStyles.Number, numberFormatInfo, out Station_To);
                                        double.TryParse(strs[15], NumberStyles.Number, numberFormatInfo, out Angle);
                                    }
                                }
                                // Start radius and start coordinates; token 2 is Y and token 4 is
                                // X.
                                if (s1 == "|HA") {
                                    if (strs.Length > 4) {
                                        double.TryParse(strs[1], NumberStyles.Number, numberFormatInfo, out R_To);
                                        double.TryParse(strs[2], NumberStyles.Number, numberFormatInfo, out Y_From);
                                        double.TryParse(strs[4], NumberStyles.Number, numberFormatInfo, out X_From);
                                    }
                                }
                                // An "|HE" record completes an element: it supplies the end values
                                // and triggers construction from whatever "|H|C" and "|HA" values
                                // were read before it.
                                if (s1 == "|HE") {
                                    if (strs.Length > 4) {
                                        double.TryParse(strs[1], NumberStyles.Number, numberFormatInfo, out Clothoid_Param);
                                        double.TryParse(strs[2], NumberStyles.Number, numberFormatInfo, out Y_To);
                                        double.TryParse(strs[4], NumberStyles.Number, numberFormatInfo, out X_To);
                                        moreData = true;
                                    }
                                }
                                if (moreData) {
                                    var point = new Point3D(X_From, Y_From, 0);
                                    var point2 = new Point3D(X_To, Y_To, 0);
                                    // The two zero arguments are passed as given; the end radius
                                    // comes from R_To, set by the "|HA" record.
                                    var mivatixHorizontalAlignment = new MivatixHorizontalAlignment(R_From, R_To, A_To, Station_To, Angle, point, point2 ,0,0, Clothoid_Param);
                                    mivatixInputLine.Add(mivatixHorizontalAlignment);
                                    moreData = false;
                                }
                                // The null-conditional covers end of file; a null or blank line
                                // ends the section.
                                line = sr.ReadLine()?.Trim();
                                m_CurrentLine += 1;
                                if (line == null || line == "") {
                                    break;
                                }
                            }
                        }
                        // Reads all remaining lines to the end of the file; only "|G0" records
                        // with more than four tokens yield vertical elements, and other lines are
                        // ignored.
                        if (s1 == "G") {
                            while (!sr.EndOfStream) {
                                line = sr.ReadLine();
                                m_CurrentLine += 1;
                                if (line.StartsWith("|G")) {
                                    strs = line.Split(chr, StringSplitOptions.RemoveEmptyEntries);
                                    if (strs.Length != 0) {
                                        s1 = strs[0].Trim();
                                    }

                                    if (s1 == "|G0") {
                                        if (strs.Length > 4) {
                                            double S_Section = 0, Z = 0;
                                            double.TryParse(strs[1], NumberStyles.Number, numberFormatInfo, out S_Section);
                                            double.TryParse(strs[2], NumberStyles.Number, numberFormatInfo, out Z);
                                            double.TryParse(strs[4], NumberStyles.Number, numberFormatInfo, out double R_Radius);
                                            // The radius sign is dropped with Math.Abs, so
                                            // vertical curve radii reach AddVertical as
                                            // non-negative values.
                                            var mivatixVerticalAlignment = new MivatixVerticalAlignment(S_Section, Z, Math.Abs(R_Radius));
                                            mivatixInputLine.Add(mivatixVerticalAlignment);
                                        }
                                    }
                                }
                                if (sr.EndOfStream) {
                                    break;
                                }
                            }
                        }
                        if (sr.EndOfStream) {
                            break;
                        }

                        // A blank line here ends parsing; otherwise its first token selects the
                        // next section.
                        line = sr.ReadLine().Trim();
                        m_CurrentLine += 1;
                        if (line == null || line == "") {
                            break;
                        }
                        strs = line.Split(chr, StringSplitOptions.RemoveEmptyEntries);
                        s1 = strs[0].Trim();
                    }
                    // Reached only when parsing finishes without an exception, so on error the
                    // partly filled entry is discarded.
                    AddLine(mivatixInputLine);
                }
                catch (FormatException fe) {
                    // Both handlers report m_CurrentLine, the count of lines read when the
                    // exception occurred.
                    AddErrorMessage(string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, m_CurrentLine));
                }
                catch (Exception exception) {
                    AddErrorMessage(string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, m_CurrentLine));
                }
                sr.Close();
                sr.Dispose();
            }
        }

        /// <summary>
        /// Walks the horizontal elements in order, appending each to item's horizontal alignment.
        /// Magnitudes below 20/2000 = 0.01 count as zero: both radii below it give a straight, a
        /// nonzero start radius with a parameter below it gives an arc, otherwise a clothoid gives
        /// a spiral. Any other element throws, which ImportData records while keeping elements
        /// already appended.
        /// </summary>
        internal void AddHorizontal(IProject project, MivatixInputLine mivatixInputLine, ProfileView item, string name)
        {
            MivatixHorizontalAlignment previous = null;

            for (int i = 0; i < mivatixInputLine.HorizontalAlignments.Length; i++)
            {
                MivatixHorizontalAlignment current = mivatixInputLine.HorizontalAlignments[i];
                Point3D start;
                Point3D end;
                Vector3D vector;
                if (i == 0)
                {
                    // Start and end come from the element's stored points with Z flattened to 0;
                    // both branches compute them the same way, the second also setting previous.
                    start = new Point3D(current.Stp.X, current.Stp.Y, 0);
                    end = new Point3D(current.Slp.X, current.Slp.Y, 0);
                }
                else
                {
                    previous = mivatixInputLine.HorizontalAlignments[i - 1];
                    start = new Point3D(current.Stp.X, current.Stp.Y, 0);
                    end = new Point3D(current.Slp.X, current.Slp.Y, 0);
                }
                if (i == 0)
                {
                    // The first element anchors the alignment: its start point becomes the
                    // reference location and its from-distance the reference station.
                    item.HorizontalAlignment.ReferenceLocation = start;
                    item.HorizontalAlignment.ReferenceStation = current.Dfrom;
                }
                // The chord from start to end gives both the azimuth used for straights and the
                // length used for straights and unsplit arcs.
                vector = new Vector3D(start, end);
                var azimuth = vector.Azimuth;
                if (mivatixInputLine.IsIsCenterLine)
                {
                    item.HorizontalAlignment.Layer = MIVATIXUtilities.DetermineLayer("Centreline", item.HorizontalAlignment.Name, (Project)project);
                }
                else
                {
                    item.HorizontalAlignment.Layer = MIVATIXUtilities.DetermineLayer("Centreline", name + "-Line", (Project)project);
                }
                var           target                 = item.HorizontalAlignment;
                // Example: RadiusFrom 0.005 and RadiusTo 0 are both below 0.01, so the element is
                // appended as a straight line along the chord.
                if (Math.Abs(current.RadiusFrom) < (20.0/2000)   && Math.Abs(current.RadiusTo) < (20.0/2000)) {
                    target.AppendLine(Bearing.FromNorthAzimuth(azimuth), new Distance(vector.Length2D));
                }
                else if (current.RadiusFrom != 0.0 && Math.Abs(current.ClotoidParam) < (20.0/2000)) {
                    // A long arc is split into consecutive sub-arcs through the splitter's points;
                    // each sub-chord runs from the running start to the next point, and the last
                    // closes to the element's end.
                    var splitter  = new LongArcSplitter(current.Dfrom, current.DTo, current.Stp, current.Slp, current.RadiusFrom);

                    if (splitter.IsLongArc  == true) {
                        var totalPointsToBeAdded = splitter.SplitCurvePoints();
                  
                        for (int counter = 0; counter < totalPointsToBeAdded.Length; counter  = counter + 1)
                        {
                            var   newPoint1 = totalPointsToBeAdded[counter];
                            Point3D point1  = new Point3D(newPoint1.X, newPoint1.Y);
                            vector =  new Vector3D(start,point1);
                            var distance1 = new Distance(vector.Length2D);
                            AddArc(current.RadiusFrom, start, point1, distance1, target);
                            start  = point1;
                        }
                        vector =  new Vector3D(start,end);
                        var distance  = new Distance(vector.Length2D);
                        AddArc(current.RadiusFrom, start, end, distance, target);
                    }
                    else {
                    var distance1 = new Distance(vector.Length2D);
                    AddArc(current.RadiusFrom, start, end, distance1, target); 
                    }
                }
                else if (current.IsClothoid)
                {
                    // When two spirals meet, a zero-length arc with the previous end radius, or
                    // failing that the current start radius, is appended at the junction before
                    // the new spiral.
                    if (i > 0)
                    {
                        if (previous.IsClothoid)
                        {
                            if (previous.RadiusTo != 0.0)
                            {
                                AddArc(previous.RadiusTo, start, start, (Distance)0.0, target);
                            }
                            else if (current.RadiusFrom != 0.0)
                            {
                                AddArc(current.RadiusFrom, start, start, (Distance)0.0, target);
                            }
                        }
                    }
                    AddSpiral(current, start, end, target);
                }
                else {
                    throw new Exception("MIVATIX error - AddHorizontalAlignments");

                }
            }
        }

        /// <summary>
        /// Creates a VerticalAlignment under item named "&lt;alignment&gt;-PVI" and links it to
        /// importedFile. The first point sets the beginning station and elevation; each later point
        /// is appended only if its section is not below the last accepted one. Example: sections 0,
        /// 50, 40, 80 give a start at 0 and points at 50 and 80, with 40 dropped.
        /// </summary>
        internal void AddVertical(RawDataBlock importedFile, MivatixInputLine mivatixInputLine, ProfileView item)
        {
            var verticalAlignment = (VerticalAlignment)item.Add(typeof(VerticalAlignment));
            verticalAlignment.Name = item.HorizontalAlignment.Name + "-PVI";
            importedFile.RelatedObjects.Add(verticalAlignment.SerialNumber);
            double lastSection = 0.0;
            for (int i = 0; i < mivatixInputLine.VerticalAlignments.Length; i++)
            {
                MivatixVerticalAlignment vertical = mivatixInputLine.VerticalAlignments[i];
                if (i == 0)
                {
                    verticalAlignment.BeginningStation = vertical.Section;
                    verticalAlignment.BeginningElevation = (Elevation)vertical.Elevation;
                    lastSection = vertical.Section;
                }
                else if (vertical.Section >= lastSection)
                {
                    // A nonzero radius appends an intersection point with a vertical curve of that
                    // radius; zero appends a plain intersection point.
                    if (vertical.Radius != 0.0)
                    {
                        verticalAlignment.AppendPIVA(new HorizontalDistance(vertical.Section), new Elevation(vertical.Elevation), new Distance(vertical.Radius));
                    }
                    else
                    {
                        verticalAlignment.AppendVPI(new HorizontalDistance(vertical.Section), new Elevation(vertical.Elevation));
                    }
                    lastSection = vertical.Section;
                }
            }
        }

        /// <summary>
        /// Turns a chord into an arc. With chord length L and radius R the half angle is asin(L / 2
        /// / R); e.g. R = 100 and L = 100 give pi/6, so a delta of pi/3, about 60 degrees. A chord
        /// longer than 2R makes Asin return NaN.
        /// </summary>
        private static void AddArc(double radius, Point3D start, Point3D end, Distance length, HorizontalAlignment target)
        {
            Bearing direction;
            ArcDelta delta;
            Direction lon;

            var radius1 = Math.Abs(radius);

            direction = Bearing.FromNorthAzimuth(Line2D.Direction(start, end));
            double halfAngle = Math.Asin(length.Value / 2.0 / radius1);
            delta = new ArcDelta(halfAngle * 2.0);
            ArcRadius dRadius = new ArcRadius(radius1);
            // The radius sign selects the turn side; the chord bearing is shifted by the half
            // angle, which equals the angle between chord and tangent at the arc's start, to give
            // the start direction.
            if (radius > 0.0) {
                direction = new Bearing(direction.CartesianAngle + halfAngle);
                lon = Direction.Right;
            }
            else {
                direction = new Bearing(direction.CartesianAngle - halfAngle);
                lon = Direction.Left;
            }
            target.AppendArc(direction, dRadius, delta, lon);
        }

        /// <summary>
        /// Appends a spiral whose length is DTo minus Dfrom (e.g. 100 to 160 gives 60). Radii are
        /// passed as magnitudes raised to at least 0.01, so a straight end (radius 0) is passed as
        /// 0.01, while the turn side comes from the signed radii via GetDirection.
        /// </summary>
        private static void AddSpiral(MivatixHorizontalAlignment item, Point3D start, Point3D end,HorizontalAlignment target)
        {
            double radiusFrom = item.RadiusFrom;
            double startRadius = radiusFrom;
            var radiusTo = item.RadiusTo;
            double endRadius = radiusTo;
            var clothoidParam = item.ClotoidParam;
            double lambda = clothoidParam;
            var absRadiusTo = Math.Abs(item.RadiusTo);
            var abscustomFrom = Math.Abs(item.RadiusFrom);
            double dfrom = item.Dfrom;
            double dist  = item.DTo - dfrom;
            AlignmentCalculator.ClothoidStartEndBearing(start, end, startRadius, endRadius, lambda, out double azimuthStart, out _);
            Bearing bearingStart = Bearing.FromNorthAzimuth(azimuthStart);

            if (abscustomFrom < (20.0/2000)) {
                abscustomFrom = (20.0/2000);
            }

            if (absRadiusTo < (20.0 / 2000) ) {
                absRadiusTo = 20.0  / 2000;
            }

            Direction direction =  AlignmentCalculator.GetDirection(startRadius,endRadius);

            target.AppendSpiral(null, new Distance(dist), new ArcRadius(abscustomFrom), new ArcRadius(absRadiusTo), direction);
        }
    }
}
