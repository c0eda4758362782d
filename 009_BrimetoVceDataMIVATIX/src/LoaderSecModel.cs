/*
 * Builds one alignment line and its terrain cross sections from a set of related text files and
 * hands them to a SecReader. Fill first reads a horizontal alignment file and an optional vertical
 * profile file, both located next to the given file by FindFile, and passes the combined line to
 * the reader only if no error has been recorded. It then parses the given file itself as key=value
 * records that open sections, layers and surface points. Problems are collected in the public
 * error and warning lists rather than thrown: errors block the line, warnings do not.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    /// Parser state lives in instance fields, so the error and warning lists and the terrain line
    /// counter keep growing across repeated Fill calls on the same instance.
    /// </summary>
    internal class LoaderSecModel
    {
        /// <summary>
        /// Values of the horizontal element currently being built, taken from the data line that
        /// opens it.
        /// </summary>
        private double startStation;
        private double startY;
        private double startX;
        private double startParameter;
        private double elementParameter1;
        private double elementParameter2;
        private double elementParameter3;
        /// <summary>
        /// End point and end parameter of the current element, taken from the following data line
        /// and reset to zero once they are used.
        /// </summary>
        private double endX;
        private double endY;
        private double endParameter;
        /// <summary>
        /// Reset to zero by Fill and not changed anywhere else in this class.
        /// </summary>
        private int openOk;
        /// <summary>
        /// Line counter for terrain error messages; Fill does not reset it, so a second Fill on the
        /// same instance continues counting from the previous total.
        /// </summary>
        private int lineNumber;

        public List<string> errormessages = new List<string>();
        /// <summary>
        /// Parses numbers with a point as the decimal separator whatever the current culture.
        /// </summary>
        private static readonly NumberFormatInfo numberFormat = new NumberFormatInfo { NumberDecimalSeparator = "." };

        public List<string> warningmessages = new List<string>();

        private string modelName = "";

        private void AddError(string message)
        {
            errormessages.Add(message);
        }

        private void AddWarning(string message)
        {
            warningmessages.Add(message);
        }

        public int OpenOk => openOk;

        /// <summary>
        /// Always zero; Fill copies it to the reader after both files have been read.
        /// </summary>
        public double ReferenceSurface => 0.0;

        /// <summary>
        /// Order matters: the alignment must be read before the terrain, and the reference surface
        /// is set last. Both readers record problems in the message lists instead of throwing for
        /// bad lines.
        /// </summary>
        public void Fill(string fileName, SecReader reader)
        {
            FileInfo fileInfo = new FileInfo(fileName);
            modelName = Path.GetFileNameWithoutExtension(fileInfo.Name);
            openOk = 0;
            ReadAlignment(fileName, reader);
            ReadTerrain(fileName, reader);
            reader.ReferenceSurface = ReferenceSurface;
        }

        /// <summary>
        /// Reads consecutive data lines as chained horizontal elements, where each element ends at
        /// the next line's point, then adds vertical points from the profile file to the same line
        /// object.
        /// </summary>
        private void ReadAlignment(string fileName, SecReader reader)
        {
            string alignmentFile = FindFile(fileName, StringDecoder.Decode("\ue828\uf132\ue432\uf032\ue332\uf232\ue432\uf332\uef32\ue032\ue932\ue032", 61295));
            FileInfo fileInfo = null;
            string message = "";
            // Without the alignment file nothing else is read here, so the profile file is skipped
            // as well.
            if (!File.Exists(alignmentFile))
            {
                fileInfo = new FileInfo(alignmentFile);
                AddError(StringDecoder.Decode("\ue828\uf132\ue432\uf032\ue332\uf232\ue432\uf332\uef32\ue032\ue932\ue032", 58835) + fileInfo.Name.ToLower() + StringDecoder.Decode("\ue929\uf232\ue232\uf132\ue532\uf032\ue532\uf432\ue132\uf432\ue432\uf227\ue232\uef32\ue032\ue932\ue032", 61126) + StrongTypedStringTable.FileDoesNotExist);
                return;
            }

            fileInfo = new FileInfo(alignmentFile);
            reader.AddFilenames(fileInfo.Name.ToLower());
            StreamReader streamReader = new StreamReader(alignmentFile);
            string line = streamReader.ReadLine();
            int lineCount = Convert.ToInt32(line.Substring(0, 17)) - 1;
            string lineName = "";
            MivatixInputLine inputLine = new MivatixInputLine(true, lineName);
            int lineIndex = 0;
            line = streamReader.ReadLine();
            lineIndex += 1;
            // Columns are split on single spaces, so values separated by more than one space
            // produce empty columns that fail to parse.
            string[] columns = line.Split(' ');
            double value1;
            double value2;
            double value3;
            double value4;
            double value5;
            double value6;
            // The first data line needs at least seven columns, with columns 1 to 6 numeric.
            // Column 0, the station, is not checked, and a failed parse leaves it at zero.
            if (columns.Length <= 6
                || !double.TryParse(columns[1], NumberStyles.Float, numberFormat, out value1)
                || !double.TryParse(columns[2], NumberStyles.Float, numberFormat, out value2)
                || !double.TryParse(columns[3], NumberStyles.Float, numberFormat, out value3)
                || !double.TryParse(columns[4], NumberStyles.Float, numberFormat, out value4)
                || !double.TryParse(columns[5], NumberStyles.Float, numberFormat, out value5)
                || !double.TryParse(columns[6], NumberStyles.Float, numberFormat, out value6))
            {
                streamReader.Close();
                streamReader.Dispose();
                message = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, lineIndex);
                AddError(StringDecoder.Decode("\ue828\uf132\ue432\uf032\ue332\uf232\ue432\uf332\uef32\ue032\ue932\ue032", 58835) + fileInfo.Name.ToLower() + StringDecoder.Decode("\ue929\uf232\ue232\uf132\ue532\uf032\ue532\uf432\ue132\uf432\ue432\uf227\ue232\uef32\ue032\ue932\ue032", 61126) + message);
                return;
            }

            double.TryParse(columns[0], NumberStyles.Float, numberFormat, out startStation);
            // Column 1 goes to Y and column 2 to X, and the same order is used for end points
            // below.
            startY = value1;
            startX = value2;
            startParameter = value3;
            elementParameter1 = value4;
            elementParameter2 = value5;
            elementParameter3 = value6;
            endY = 0.0;
            endX = 0.0;
            endParameter = 0.0;

            // The loop ends when lineIndex reaches lineCount, at which point line is set to empty.
            // It also ends if ReadLine returns null: Split then throws, the generic handler
            // records an error, and the null line stops the loop.
            while (!string.IsNullOrEmpty(line))
            {
                try
                {
                    if (lineIndex < lineCount)
                    {
                        line = streamReader.ReadLine();
                        lineIndex += 1;
                        string[] nextColumns = line.Split(' ');
                        // Only columns 1 to 3 are needed to close the current element. Columns 4
                        // to 6 are optional and are checked below.
                        if (nextColumns.Length <= 6
                            || !double.TryParse(nextColumns[1], NumberStyles.Float, numberFormat, out value1)
                            || !double.TryParse(nextColumns[2], NumberStyles.Float, numberFormat, out value2)
                            || !double.TryParse(nextColumns[3], NumberStyles.Float, numberFormat, out value3))
                        {
                            streamReader.Close();
                            streamReader.Dispose();
                            message = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, lineIndex);
                            AddError(StringDecoder.Decode("\ue828\uf132\ue432\uf032\ue332\uf232\ue432\uf332\uef32\ue032\ue932\ue032", 58835) + fileInfo.Name.ToLower() + StringDecoder.Decode("\ue929\uf232\ue232\uf132\ue532\uf032\ue532\uf432\ue132\uf432\ue432\uf227\ue232\uef32\ue032\ue932\ue032", 61126) + message);
                            return;
                        }

                        endY = value1;
                        endX = value2;
                        endParameter = value3;
                        // The element parameters are passed in the order 1, 3, 2, and both points
                        // have Z set to zero.
                        MivatixHorizontalAlignment element = new MivatixHorizontalAlignment(startStation, startParameter, elementParameter1, elementParameter3, elementParameter2, new Point3D(startX, startY, 0.0), new Point3D(endX, endY, 0.0), 0.0, 0.0, endParameter);
                        inputLine.Add(element);
                        columns = nextColumns;
                        // If columns 4 to 6 parse, this line also opens the next element, starting
                        // at the current end point. Otherwise the start values stay unchanged.
                        if (double.TryParse(columns[4], NumberStyles.Float, numberFormat, out value4)
                            && double.TryParse(columns[5], NumberStyles.Float, numberFormat, out value5)
                            && double.TryParse(columns[6], NumberStyles.Float, numberFormat, out value6))
                        {
                            double.TryParse(columns[0], NumberStyles.Float, numberFormat, out startStation);
                            startY = endY;
                            startX = endX;
                            startParameter = endParameter;
                            elementParameter1 = value4;
                            elementParameter2 = value5;
                            elementParameter3 = value6;
                            endY = 0.0;
                            endX = 0.0;
                            endParameter = 0.0;
                        }
                    }
                    else
                    {
                        // Stops the loop after lineCount data lines even if the file holds more.
                        line = "";
                    }
                }
                catch (FormatException)
                {
                    message = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, lineIndex);
                    AddError(StringDecoder.Decode("\ue828\uf132\ue432\uf032\ue332\uf232\ue432\uf332\uef32\ue032\ue932\ue032", 58835) + fileInfo.Name.ToLower() + StringDecoder.Decode("\ue929\uf232\ue232\uf132\ue532\uf032\ue532\uf432\ue132\uf432\ue432\uf227\ue232\uef32\ue032\ue932\ue032", 61126) + message);
                }
                catch (Exception)
                {
                    message = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, lineIndex);
                    AddError(StringDecoder.Decode("\ue828\uf132\ue432\uf032\ue332\uf232\ue432\uf332\uef32\ue032\ue932\ue032", 58835) + fileInfo.Name.ToLower() + StringDecoder.Decode("\ue929\uf232\ue232\uf132\ue532\uf032\ue532\uf432\ue132\uf432\ue432\uf227\ue232\uef32\ue032\ue932\ue032", 61126) + message);
                }
            }

            streamReader.Close();
            streamReader.Dispose();

            string profileFile = FindFile(fileName, StringDecoder.Decode("\ue929\uf227\ue332\uf032\ue432\uf132\ue532\uf032", 59826));
            // The profile file is optional, and every problem with it is only a warning.
            if (File.Exists(profileFile))
            {
                fileInfo = new FileInfo(profileFile);
                reader.AddFilenames(fileInfo.Name.ToLower());
                double parameter = 0.0;
                streamReader = new StreamReader(profileFile);
                line = streamReader.ReadLine();
                // The header count works as in the alignment file, giving lineCount data lines.
                lineCount = Convert.ToInt32(line.Substring(0, 17)) - 1;
                lineIndex = 0;
                while (lineIndex < lineCount)
                {
                    try
                    {
                        line = streamReader.ReadLine();
                        lineIndex += 1;
                        columns = line.Split(' ');
                        // Each profile line needs at least five columns. The first short or
                        // non-numeric line ends profile reading, and the points read so far are
                        // kept.
                        if (columns.Length <= 4)
                        {
                            message = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, lineIndex);
                            AddWarning(StringDecoder.Decode("\ue828\uf132\ue432\uf032\ue332\uf232\ue432\uf332\uef32\ue032\ue932\ue032", 58835) + fileInfo.Name.ToLower() + StringDecoder.Decode("\ue929\uf232\ue232\uf132\ue532\uf032\ue532\uf432\ue132\uf432\ue432\uf227\ue232\uef32\ue032\ue932\ue032", 61126) + message);
                            break;
                        }

                        if (!double.TryParse(columns[1], NumberStyles.Float, numberFormat, out double station)
                            || !double.TryParse(columns[2], NumberStyles.Float, numberFormat, out double elevation)
                            || !double.TryParse(columns[4], NumberStyles.Float, numberFormat, out double nextParameter))
                        {
                            message = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, lineIndex);
                            AddWarning(StringDecoder.Decode("\ue828\uf132\ue432\uf032\ue332\uf232\ue432\uf332\uef32\ue032\ue932\ue032", 58835) + fileInfo.Name.ToLower() + StringDecoder.Decode("\ue929\uf232\ue232\uf132\ue532\uf032\ue532\uf432\ue132\uf432\ue432\uf227\ue232\uef32\ue032\ue932\ue032", 61126) + message);
                            break;
                        }

                        // The parameter read from a line applies to the next point, so the first
                        // point always gets zero. For example, column 4 values of 500 then 0 give
                        // the points parameters 0 and 500.
                        inputLine.Add(new MivatixVerticalAlignment(station, elevation, parameter));
                        parameter = nextParameter;
                        // Values with a magnitude below 1E-06 are treated as exactly zero.
                        if (Math.Abs(parameter) < 1E-06)
                        {
                            parameter = 0.0;
                        }
                    }
                    catch (FormatException)
                    {
                        message = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, lineIndex);
                        AddWarning(StringDecoder.Decode("\ue828\uf132\ue432\uf032\ue332\uf232\ue432\uf332\uef32\ue032\ue932\ue032", 58835) + fileInfo.Name.ToLower() + StringDecoder.Decode("\ue929\uf232\ue232\uf132\ue532\uf032\ue532\uf432\ue132\uf432\ue432\uf227\ue232\uef32\ue032\ue932\ue032", 61126) + message);
                    }
                    catch (Exception)
                    {
                        message = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, lineIndex);
                        AddWarning(StringDecoder.Decode("\ue828\uf132\ue432\uf032\ue332\uf232\ue432\uf332\uef32\ue032\ue932\ue032", 58835) + fileInfo.Name.ToLower() + StringDecoder.Decode("\ue929\uf232\ue232\uf132\ue532\uf032\ue532\uf432\ue132\uf432\ue432\uf227\ue232\uef32\ue032\ue932\ue032", 61126) + message);
                    }
                }

                streamReader.Close();
                streamReader.Dispose();
            }
            else
            {
                fileInfo = new FileInfo(profileFile);
                AddWarning(StringDecoder.Decode("\ue828\uf132\ue432\uf032\ue332\uf232\ue432\uf332\uef32\ue032\ue932\ue032", 58835) + fileInfo.Name.ToLower() + StringDecoder.Decode("\ue929\uf232\ue232\uf132\ue532\uf032\ue532\uf432\ue132\uf432\ue432\uf227\ue232\uef32\ue032\ue932\ue032", 61126) + StrongTypedStringTable.FileDoesNotExist);
            }

            // Checks the instance-wide error list, so an error from any earlier read on this
            // instance also keeps the line from the reader.
            if (errormessages.Count > 0)
            {
                return;
            }

            reader.AddLine(inputLine);
        }

        /// <summary>
        /// Returns a candidate path that may not exist, and callers check File.Exists themselves.
        /// The first choice is the given path with its extension replaced.
        /// </summary>
        private static string FindFile(string fileName, string extension)
        {
            FileInfo fileInfo = new FileInfo(fileName);
            string candidate = Path.ChangeExtension(fileInfo.FullName, null) + extension;
            if (File.Exists(candidate))
            {
                return candidate;
            }

            // Fallback: joins every backslash-separated segment except the last with a decoded
            // separator, which gives a name based on the containing folder, and then appends the
            // extension.
            string[] parts = fileName.Split(new[] { '\\' });
            string text = "";
            for (int index = 0; index < parts.Length - 1; index++)
            {
                if (index == parts.Length - 2)
                {
                    text += parts[index];
                }
                else
                {
                    text = text + parts[index] + StringDecoder.Decode("\ue929\uf232\ue232\uf132\ue532\uf032\ue532\uf432\ue132\uf432\ue432\ue827", 58514);
                }
            }

            // With no backslash in the name, the fallback is the same as the first candidate.
            if (text == "")
            {
                text = Path.ChangeExtension(fileName, null);
            }

            return text + extension;
        }

        /// <summary>
        /// Parses key=value lines in which one key opens a section at a station, another names the
        /// current layer, a third adds a point to that layer, and a fourth closes the layer into
        /// the current section.
        /// </summary>
        private void ReadTerrain(string fileName, SecReader reader)
        {
            FileInfo fileInfo = null;
            string message = "";
            if (File.Exists(fileName))
            {
                fileInfo = new FileInfo(fileName);
                reader.AddFilenames(fileInfo.Name.ToLower());
                // Starting at the lowest double lets the first section always open, and each later
                // section must have a higher station.
                double station = double.MinValue;
                string layerName = StringDecoder.Decode("", 62674);
                string layerDescription = "";
                MivatixLayerGeneral layer = new MivatixLayerGeneral("", "");
                bool layerHasPoints = false;
                double offset = 0.0;
                double height = 0.0;
                string code = "";
                MivatixSectionTerrain section = null;
                StreamReader streamReader = new StreamReader(fileName);
                string line = streamReader.ReadLine();
                // lineNumber counts lines from its current value, and is incremented here for the
                // first line and after each later read.
                lineNumber += 1;
                // Reading stops at the first empty line, not only at the end of the file.
                while (!string.IsNullOrEmpty(line))
                {
                    try
                    {
                        // Only the text after the first '=' is used as the value.
                        string[] parts = line.Split(new[] { '=' });
                        if (parts.Length != 0)
                        {
                            string key = parts[0].Trim();
                            if (key == StringDecoder.Decode("", 58109))
                            {
                                if (parts.Length > 1)
                                {
                                    string[] values = parts[1].Split(new[] { ' ' });
                                    if (values.Length != 0)
                                    {
                                        double.TryParse(values[0], NumberStyles.Float, numberFormat, out double newStation);
                                        // A station that is not higher than the current one is
                                        // ignored, so later layers go into the previous section. A
                                        // station that fails to parse counts as zero.
                                        if (newStation > station)
                                        {
                                            station = newStation;
                                            layerName = StringDecoder.Decode("", 62674);
                                            layerDescription = "";
                                            section = new MivatixSectionTerrain(station);
                                            // The section is handed to the reader right away and
                                            // receives its layers later through the same
                                            // reference.
                                            reader.AddResultTerrainSection(section);
                                        }
                                    }
                                }
                            }
                            else if (key == StringDecoder.Decode("", 57869))
                            {
                                if (parts.Length > 1)
                                {
                                    string[] values = parts[1].Trim().Split(new[] { ' ' });
                                    if (values.Length > 1)
                                    {
                                        string name = values[0].Trim();
                                        // A new layer object is created only when the name differs
                                        // from the current layer. Repeating the same name keeps
                                        // adding points to the existing layer.
                                        if (name != layerName)
                                        {
                                            layerName = name;
                                            layerDescription = values[1].Trim(new[] { '"' });
                                            layer = new MivatixLayerGeneral(layerName, layerDescription);
                                        }

                                        // Each layer record starts the layer without points, so
                                        // the closing record adds it only if points follow.
                                        layerHasPoints = false;
                                    }
                                }
                            }
                            else if (key == StringDecoder.Decode("", 62375))
                            {
                                if (parts.Length > 1)
                                {
                                    string[] values = parts[1].Trim().Split(new[] { ' ' });
                                    // A point needs non-empty values at positions 1 and 2, which
                                    // are the offset and height. Values that fail to parse become
                                    // zero.
                                    if (values.Length > 2 && values[1] != "" && values[2] != "")
                                    {
                                        double.TryParse(values[1], NumberStyles.Float, numberFormat, out offset);
                                        double.TryParse(values[2], NumberStyles.Float, numberFormat, out height);
                                        // When a point has no code, it reuses the code of the
                                        // previous point.
                                        if (values.Length > 3)
                                        {
                                            code = values[3].Trim(new[] { '"' });
                                        }

                                        layer.Add(new MivatixSurfacePoint(offset, height, code));
                                        layerHasPoints = true;
                                    }
                                }
                            }
                            else if (key == StringDecoder.Decode("", 59587))
                            {
                                // Layers without points are never added to the section.
                                if (layerHasPoints)
                                {
                                    section.Add(layer);
                                }

                                layerHasPoints = false;
                            }
                        }
                    }
                    catch (FormatException)
                    {
                        message = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, lineNumber);
                        AddError(StringDecoder.Decode("\ue828\uf132\ue432\uf032\ue332\uf232\ue432\uf332\uef32\ue032\ue932\ue032", 60301) + fileInfo.Name.ToLower() + StringDecoder.Decode("\ue929\uf232\ue232\uf132\ue532\uf032\ue532\uf432\ue132\uf432\ue432\uf227\ue232\uef32\ue032\ue932\ue032", 58822) + message);
                    }
                    catch (Exception)
                    {
                        message = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, lineNumber);
                        AddError(StringDecoder.Decode("\ue828\uf132\ue432\uf032\ue332\uf232\ue432\uf332\uef32\ue032\ue932\ue032", 60301) + fileInfo.Name.ToLower() + StringDecoder.Decode("\ue929\uf232\ue232\uf132\ue532\uf032\ue532\uf432\ue132\uf432\ue432\uf227\ue232\uef32\ue032\ue932\ue032", 58822) + message);
                    }

                    // The next line is read after the try block, so a line that throws is still
                    // skipped and reading goes on.
                    line = streamReader.ReadLine();
                    lineNumber += 1;
                }

                streamReader.Close();
                streamReader.Dispose();
            }
            else if (fileName != "")
            {
                fileInfo = new FileInfo(fileName);
                message = string.Format(StrongTypedStringTable.FileDoesNotExist);
                AddWarning(StringDecoder.Decode("\ue828\uf132\ue432\uf032\ue332\uf232\ue432\uf332\uef32\ue032\ue932\ue032", 60301) + fileInfo.Name.ToLower() + StringDecoder.Decode("\ue929\uf232\ue232\uf132\ue532\uf032\ue532\uf432\ue132\uf432\ue432\uf227\ue232\uef32\ue032\ue932\ue032", 58822) + message);
            }
        }
    }
}
