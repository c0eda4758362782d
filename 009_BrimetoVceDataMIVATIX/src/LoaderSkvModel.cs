/*
 * Loads a road model from sibling text files into an SkvReader container. Fill first runs
 * FillAlignment, which reads the horizontal alignment file row by row and turns each pair of
 * consecutive rows into a horizontal element. It then appends vertical points from the profile
 * file to the same line. After that, FillSection reads fixed-width rows of the file passed in and
 * builds one terrain section per row. Problems are collected as text in errormessages and
 * warningmessages rather than thrown, and only errors keep the alignment line out of the
 * container.
 */
using System;
using System.IO;
using System.Globalization;
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.MIVATIX
{

    internal class LoaderSkvModel
    {
        /// <summary>
        /// Start values of the horizontal element being built. One row sets them, and the following
        /// row uses them once it supplies the end point; that row's values then replace them.
        /// </summary>
        private double startStation;
        private double xstart;
        private double ystart;
        private double directionStart;
        private double localGradeEnd;
        private double localGradeStart;
        private double localRadiusStart;
        /// <summary>
        /// End point and end value of the pending element. The next row fills them, and they are
        /// reset to 0 after each element is created.
        /// </summary>
        private double yend;
        private double xend;
        private double endStation;
        private int returnvalue;
        /// <summary>
        /// Row counter for section messages. It is a field that is never reset, so repeated Fill
        /// calls on one instance keep counting on from the previous value.
        /// </summary>
        private int sectionRow;
        private string mfilename = "";
        /// <summary>
        /// Both lists only grow. Any entry in errormessages at the end of the alignment pass keeps
        /// the alignment line out of the container.
        /// </summary>
        public List<string> errormessages = new List<string>();
        public List<string> warningmessages = new List<string>();
        /// <summary>
        /// A fixed "." decimal separator, so numbers in the files parse the same whatever the
        /// current culture is.
        /// </summary>
        private static NumberFormatInfo nfi = new NumberFormatInfo() { NumberDecimalSeparator = "." };

        public LoaderSkvModel()
        {
        }

        private void AddErrorMessage(string text)
        {
            errormessages.Add(text);
        }

        private void AddWarningMessage(string text)
        {
            warningmessages.Add(text);
        }

        /// <summary>
        /// Reports returnvalue, which Fill sets to 0 and which nothing else here assigns.
        /// </summary>
        public int OpenOk => returnvalue;
        public double ReferenceSurface => 0.0;

        /// <summary>
        /// Alignment is read before sections, and sections are read even if the alignment pass
        /// recorded errors or found no file. Exceptions from parsing a header count are not caught
        /// and leave Fill.
        /// </summary>
        public void Fill(string filename, SkvReader modelContainer)
        {
            FileInfo fi = new FileInfo(filename);
            // Base name without extension, e.g. "road.skv" gives "road".
            mfilename = fi.Name.Replace(fi.Extension, "");
            returnvalue = 0;
            FillAlignment(filename, modelContainer);
            FillSection(filename, modelContainer);
            modelContainer.ReferenceSurface = ReferenceSurface;
        }

        /// <summary>
        /// The first data row primes the start fields. Each later row closes the pending element
        /// and then becomes the next start, so N data rows give N−1 horizontal elements.
        /// </summary>
        private void FillAlignment(string filename, SkvReader modelContainer)
        {
            FileInfo fi;
            string filenameAli = GetFilename(filename, ".ach");
            StreamReader fileID;
            string thisline;
            int nrOfRows;
            string errorMessage = "";
            string[] splitLine;
            double x;
            double y;
            double direction;
            double localgrade0;
            double localgrade;
            double localRadius;
            string lineName;
            MivatixInputLine line0;
            int row;
            MivatixHorizontalAlignment lineHorz;
            if (File.Exists(filenameAli))
            {
                fi = new FileInfo(filenameAli);
                fileID = new StreamReader(filenameAli);
                modelContainer.AddFilenames(fi.Name.ToLower());
                lineName = "";
                line0 = new MivatixInputLine(true, lineName);
                thisline = fileID.ReadLine();
                // The first 9 characters hold a count, and subtracting 3 gives the number of data
                // rows read: "       10" gives 7, so rows 1 to 7 are read. A short or non-numeric
                // header throws here, outside any try.
                nrOfRows = Convert.ToInt32(thisline.Substring(0, 9)) - 3;
                row = 0;
                thisline = fileID.ReadLine();
                row += 1;
                splitLine = thisline.Split(' ');
                // At least 17 fields are required because index 16 is read. Split(' ') turns each
                // extra space into an empty field, so the count depends on exact spacing.
                if (splitLine.Length <= 16)
                {
                    fileID.Close();
                    fileID.Dispose();
                    errorMessage = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, row);
                    AddErrorMessage(StrongTypedStringTable.AlignmentFile + fi.Name.ToLower() + StrongTypedStringTable.ErrorEnd + errorMessage);
                    return;
                }
                // Fields map as coded: 3 to x, 1 to y, 2 to direction, 4 to localGradeEnd, 15 to
                // localGradeStart and 16 to localRadiusStart. All six must parse. Field 0 is
                // parsed separately, and a failure there leaves startStation at 0.
                if (double.TryParse(splitLine[3], NumberStyles.Float, nfi, out x)
                    && double.TryParse(splitLine[1], NumberStyles.Float, nfi, out y)
                    && double.TryParse(splitLine[2], NumberStyles.Float, nfi, out direction)
                    && double.TryParse(splitLine[4], NumberStyles.Float, nfi, out localgrade0)
                    && double.TryParse(splitLine[15], NumberStyles.Float, nfi, out localgrade)
                    && double.TryParse(splitLine[16], NumberStyles.Float, nfi, out localRadius))
                {
                    double.TryParse(splitLine[0], NumberStyles.Float, nfi, out startStation);
                    xstart = x;
                    ystart = y;
                    directionStart = direction;
                    localGradeEnd = localgrade0;
                    localGradeStart = localgrade;
                    localRadiusStart = localRadius;
                    // The end values stay cleared until the next row supplies them.
                    xend = 0.0;
                    yend = 0.0;
                    endStation = 0.0;
                }
                else
                {
                    fileID.Close();
                    fileID.Dispose();
                    errorMessage = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, row);
                    AddErrorMessage(StrongTypedStringTable.AlignmentFile + fi.Name.ToLower() + StrongTypedStringTable.ErrorEnd + errorMessage);
                    return;
                }

                // Ends when row reaches nrOfRows, because thisline is then set to "", or when
                // ReadLine returns null. A null line makes Split throw, the general catch records
                // an error, and the null then ends the loop.
                while (!string.IsNullOrEmpty(thisline))
                {
                    try
                    {
                        if (row < nrOfRows)
                        {
                            thisline = fileID.ReadLine();
                            row += 1;
                            splitLine = thisline.Split(' ');
                            if (splitLine.Length > 16)
                            {
                                // Only fields 3, 1 and 2 of the closing row are read for the
                                // element's end. Field 2 is stored as endStation and later becomes
                                // the next element's directionStart.
                                if (double.TryParse(splitLine[3], NumberStyles.Float, nfi, out x)
                                    && double.TryParse(splitLine[1], NumberStyles.Float, nfi, out y)
                                    && double.TryParse(splitLine[2], NumberStyles.Float, nfi, out direction))
                                {
                                    xend = x;
                                    yend = y;
                                    endStation = direction;
                                }
                                else
                                {
                                    fileID.Close();
                                    fileID.Dispose();
                                    errorMessage = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, row);
                                    AddErrorMessage(StrongTypedStringTable.AlignmentFile + fi.Name.ToLower() + StrongTypedStringTable.ErrorEnd + errorMessage);
                                    return;
                                }

                                // Each Point3D receives the field-1 value first and the field-3
                                // value second.
                                lineHorz = new MivatixHorizontalAlignment(
                                    startStation, directionStart,
                                    localGradeEnd, localRadiusStart, localGradeStart,
                                    new Point3D(ystart, xstart, 0.0),
                                    new Point3D(yend, xend, 0.0),
                                    0.0, 0.0, endStation);
                                line0.Add(lineHorz);

                                // A row becomes the next start only when its fields 4, 15 and 16
                                // parse. Otherwise the start and end values stay as they are for
                                // the following row.
                                if (double.TryParse(splitLine[4], NumberStyles.Float, nfi, out localgrade0)
                                    && double.TryParse(splitLine[15], NumberStyles.Float, nfi, out localgrade)
                                    && double.TryParse(splitLine[16], NumberStyles.Float, nfi, out localRadius))
                                {
                                    double.TryParse(splitLine[0], NumberStyles.Float, nfi, out startStation);
                                    xstart = xend;
                                    ystart = yend;
                                    directionStart = endStation;
                                    localGradeEnd = localgrade0;
                                    localGradeStart = localgrade;
                                    localRadiusStart = localRadius;
                                    xend = 0.0;
                                    yend = 0.0;
                                    endStation = 0.0;
                                }
                            }
                            else
                            {
                                fileID.Close();
                                fileID.Dispose();
                                errorMessage = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, row);
                                AddErrorMessage(StrongTypedStringTable.AlignmentFile + fi.Name.ToLower() + StrongTypedStringTable.ErrorEnd + errorMessage);
                                return;
                            }
                        }
                        else
                        {
                            // Row count reached; the empty line ends the loop.
                            thisline = "";
                        }
                    }
                    catch (FormatException)
                    {
                        // After either catch the loop keeps going: thisline is still non-empty, so
                        // the next pass reads the following row.
                        errorMessage = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, row);
                        AddErrorMessage(StrongTypedStringTable.AlignmentFile + fi.Name.ToLower() + StrongTypedStringTable.ErrorEnd + errorMessage);
                    }
                    catch
                    {
                        errorMessage = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, row);
                        AddErrorMessage(StrongTypedStringTable.AlignmentFile + fi.Name.ToLower() + StrongTypedStringTable.ErrorEnd + errorMessage);
                    }
                }
                fileID.Close();
                fileID.Dispose();

                // The profile file is found by the same naming rule. Its problems are recorded as
                // warnings, so they never keep the line from being added.
                string filenameVertical = GetFilename(filename, StrongTypedStringTable.ProfileFileExtension);
                if (File.Exists(filenameVertical))
                {
                    fi = new FileInfo(filenameVertical);
                    modelContainer.AddFilenames(fi.Name.ToLower());
                    double verticalRadius = 0.0;
                    double verticalStation;
                    double verticalHeight;
                    double nextRadius;
                    fileID = new StreamReader(filenameVertical);
                    thisline = fileID.ReadLine();
                    nrOfRows = Convert.ToInt32(thisline.Substring(0, 9)) - 3;
                    row = 0;
                    // Each row yields one vertical point.
                    while (row < nrOfRows)
                    {
                        try
                        {
                            thisline = fileID.ReadLine();
                            row += 1;
                            splitLine = thisline.Split(' ');
                            if (splitLine.Length > 4)
                            {
                                if (double.TryParse(splitLine[3], NumberStyles.Float, nfi, out verticalStation)
                                    && double.TryParse(splitLine[1], NumberStyles.Float, nfi, out verticalHeight)
                                    && double.TryParse(splitLine[4], NumberStyles.Float, nfi, out nextRadius))
                                {
                                    // Each point gets the radius read on the previous row (0 for
                                    // the first one), and this row's field 4 is held for the next
                                    // point. Example: rows with radius 500 then 0 give points with
                                    // radius 0 then 500.
                                    line0.Add(new MivatixVerticalAlignment(verticalStation, verticalHeight, verticalRadius));
                                    verticalRadius = nextRadius;
                                    // Magnitudes below 0.001 are treated as no curve.
                                    if (Math.Abs(verticalRadius) < 0.001)
                                    {
                                        verticalRadius = 0.0;
                                    }
                                    continue;
                                }
                                // A row whose fields don't parse stops the profile reading; points
                                // already added stay on the line.
                                errorMessage = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, row);
                                AddWarningMessage(StrongTypedStringTable.AlignmentFile + fi.Name.ToLower() + StrongTypedStringTable.ErrorEnd + errorMessage);
                                break;
                            }
                            // A row with 4 or fewer fields also stops reading, reported under the
                            // number-conversion message.
                            errorMessage = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, row);
                            AddWarningMessage(StrongTypedStringTable.AlignmentFile + fi.Name.ToLower() + StrongTypedStringTable.ErrorEnd + errorMessage);
                            break;
                        }
                        catch (FormatException)
                        {
                            errorMessage = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, row);
                            AddWarningMessage(StrongTypedStringTable.AlignmentFile + fi.Name.ToLower() + StrongTypedStringTable.ErrorEnd + errorMessage);
                        }
                        catch
                        {
                            // A null line lands here. Row was already incremented, so the loop
                            // still ends when row reaches nrOfRows.
                            errorMessage = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, row);
                            AddWarningMessage(StrongTypedStringTable.AlignmentFile + fi.Name.ToLower() + StrongTypedStringTable.ErrorEnd + errorMessage);
                        }
                    }
                    fileID.Close();
                    fileID.Dispose();
                }
                else
                {
                    // A missing profile only warns; the line is still added, with horizontal
                    // elements only.
                    fi = new FileInfo(filenameVertical);
                    AddWarningMessage(StrongTypedStringTable.AlignmentFile + fi.Name.ToLower() + StrongTypedStringTable.ErrorEnd + StrongTypedStringTable.FileDoesNotExist);
                }

                // Any error recorded so far, including ones caught inside the horizontal loop,
                // keeps the line out of the container.
                if (errormessages.Count > 0)
                {
                    return;
                }

                modelContainer.AddLine(line0);
            }
            else
            {
                // A missing alignment file is an error, and no line is added.
                fi = new FileInfo(filenameAli);
                AddErrorMessage(StrongTypedStringTable.AlignmentFile + fi.Name.ToLower() + StrongTypedStringTable.ErrorEnd + StrongTypedStringTable.FileDoesNotExist);
            }
        }

        /// <summary>
        /// Reads terrain sections from the file passed to Fill itself. Each row with a non-blank
        /// first column becomes one section holding a five-point terrain layer. Reading stops at
        /// the first empty line or end of file, and a missing file is skipped without a message.
        /// </summary>
        private void FillSection(string filename, SkvReader modelContainer)
        {
            FileInfo fi;
            StreamReader fileID;
            string thisline;
            double topbank = 0.0;
            double station = 0.0;
            double rightside = 0.0;
            double rightslope = 0.0;
            double rightgrade = 0.0;
            double leftside = 0.0;
            double xvalue = 0.0;
            double yvalue = 0.0;
            double leftslope = 0.0;
            int sectionNumber;
            MivatixSectionTerrain section = null;
            MivatixLayerGeneral slope = null;
            string errorMessage = "";

            if (File.Exists(filename))
            {
                fi = new FileInfo(filename);
                modelContainer.AddFilenames(fi.Name.ToLower());
                fileID = new StreamReader(filename);
                // The first two lines are skipped; the third is the first data row.
                thisline = fileID.ReadLine();
                thisline = fileID.ReadLine();
                thisline = fileID.ReadLine();
                sectionNumber = 0;
                xvalue = 0.0;
                leftslope = 0.0;
                rightgrade = 0.0;
                station = 0.0;
                // Fixed half-widths place points 10 to the left and 10 to the right of the origin.
                // topbank and yvalue stay 0.
                leftside = -10.0;
                topbank = 0.0;
                rightslope = 0.0;
                rightside = 10.0;
                yvalue = 0.0;

                while (thisline != null && thisline != "")
                {
                    sectionRow += 1;
                    try
                    {
                        // Rows with a blank first column are ignored. The reads below need at
                        // least 40 characters; a shorter line makes Substring throw
                        // ArgumentOutOfRangeException, which the general catch reports.
                        if (thisline.Substring(0, 10).Trim() != "")
                        {
                            // Columns are 10 wide: 0–9 section number, 10–19 xvalue, 20–29
                            // rightgrade, 30–39 leftslope. A failed TryParse leaves the value at
                            // 0.
                            int.TryParse(thisline.Substring(0, 10), NumberStyles.Float, nfi, out sectionNumber);
                            double.TryParse(thisline.Substring(10, 10), NumberStyles.Float, nfi, out xvalue);
                            double.TryParse(thisline.Substring(30, 10), NumberStyles.Float, nfi, out leftslope);
                            double.TryParse(thisline.Substring(20, 10), NumberStyles.Float, nfi, out rightgrade);
                            // Each height is a grade times the half-width over 50. Leftslope 2.5
                            // gives station = 2.5 × |−10/50| = 0.5, and rightgrade 3.0 gives
                            // rightslope = 3.0 × 10 / 50 = 0.6.
                            station = leftslope * Math.Abs(leftside / 50.0);
                            rightslope = rightgrade * rightside / 50.0;
                            section = new MivatixSectionTerrain(xvalue);
                            slope = new MivatixLayerGeneral(StrongTypedStringTable.Terrain, StrongTypedStringTable.TerrainLayer);
                            // The points in order: two at offset 0, one at +10 with the right
                            // height, one at 0 again, and one at −10 with the left height.
                            slope.Add(new MivatixSurfacePoint(0.0, 0.0, StrongTypedStringTable.OriginPoint));
                            slope.Add(new MivatixSurfacePoint(yvalue, 0.0, StrongTypedStringTable.RightPoint));
                            slope.Add(new MivatixSurfacePoint(rightside + yvalue, rightslope, StrongTypedStringTable.SwingPoint));
                            slope.Add(new MivatixSurfacePoint(-topbank, 0.0, StrongTypedStringTable.LeftPoint));
                            slope.Add(new MivatixSurfacePoint(leftside - topbank, station, StrongTypedStringTable.CenterPoint));
                            // The section is registered with the container before the layer is
                            // attached to it.
                            modelContainer.AddResultTerrainSection(section);
                            section.Add(slope);
                        }
                    }
                    catch (FormatException)
                    {
                        errorMessage = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, sectionRow);
                        AddErrorMessage(StrongTypedStringTable.SectionFile + fi.Name.ToLower() + StrongTypedStringTable.ErrorEnd + errorMessage);
                    }
                    catch
                    {
                        errorMessage = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, sectionRow);
                        AddErrorMessage(StrongTypedStringTable.SectionFile + fi.Name.ToLower() + StrongTypedStringTable.ErrorEnd + errorMessage);
                    }
                    thisline = fileID.ReadLine();
                }
                fileID.Close();
                fileID.Dispose();
            }
        }

        /// <summary>
        /// Builds a sibling file name by replacing the extension with ModelNameConcatenation plus
        /// the given extension. string.Replace acts on every occurrence of the extension text in
        /// the path.
        /// </summary>
        private static string GetFilename(string filename, string filenameExtension)
        {
            FileInfo fi = new FileInfo(filename);
            string modelNewFile = filename.Replace(fi.Extension, StrongTypedStringTable.ModelNameConcatenation + filenameExtension);
            return modelNewFile;
        }
    }
}
