/*
 * Turns a raster image into polylines: it reads the image in grayscale, binarizes it, cuts it into
 * a divisions-by-divisions grid of tiles saved in a temporary folder, and vectorizes each tile in
 * parallel. Each tile goes through DetectLines, which runs the external R2VCli.exe through Convert
 * to write an SVG and then reads the M and L points of its path elements. ExtractLines keeps the
 * tile origins in the same order as the tasks, so it can pair each tile's polylines with that
 * tile's offset when merging them into one DrawingData.
 */
namespace Raster2Vector
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.Xml;
    using System.Xml.Linq;
    using OpenCvSharp;

    public class ShapeExtractor
    {
        /// <summary>
        /// Returns null when the image file is missing. Otherwise it returns a DrawingData sized to
        /// the image, which can be empty or partial, because errors inside the try are only logged.
        /// </summary>
        public async Task<DrawingData> ExtractLines(string imagePath, int divisions)
        {
            if (!File.Exists(imagePath))
                return null;

            var imageDir = Path.GetDirectoryName(imagePath);
            var imageName = Path.GetFileNameWithoutExtension(imagePath);

            divisions = Math.Max(divisions, 1);

            string tempDir = Path.GetTempPath();
            // A microsecond-resolution timestamp names the work folder. If that folder already
            // exists, _1, _2 and so on are appended until an unused name is found.
            string subDir = DateTime.Now.ToString("yyyyMMddHHmmssffffff");
            var workDirPath = Path.Combine(tempDir, subDir);
            for (int i = 1; Directory.Exists(workDirPath); i++)
            {
                workDirPath = Path.Combine(tempDir, string.Format("{0}_{1}", subDir, i));
            }

            // We can't blindly convert an image to '.PNG' because the 'CV_8UC1' format is not supported.
            // So the format must be preserved as it is.
            string imageExt = Path.GetExtension(imagePath);

            // Both lists are filled in the same loop order, so index k in the awaited results and
            // in bases refers to the same tile.
            var pendingTask = new List<Task<List<RasterPolyline>>>(divisions * divisions);
            var bases = new List<OpenCvSharp.Point>(divisions * divisions);

            using (var buffer = Cv2.ImRead(imagePath, ImreadModes.Grayscale))
            using (var mat = new Mat(buffer.Height, buffer.Width, MatType.CV_8UC1))
            {
                Console.WriteLine("width: {0}, height: {1}", buffer.Width, buffer.Height);

                var result = new DrawingData(buffer.Width, buffer.Height);
                try
                {
                    Directory.CreateDirectory(workDirPath);

                    // Pixels brighter than 180 become 255 and all others become 0, giving a black
                    // and white image for the converter.
                    Cv2.Threshold(buffer, mat, 180, 255, ThresholdTypes.Binary);

                    // The outer loop steps down the image and the inner loop steps across it,
                    // despite the col and row names.
                    foreach (int col in Enumerable.Range(0, divisions))
                    {
                        // Tile sizes use integer division, so leftover pixels are dropped. A
                        // 1000-pixel-wide image with divisions 3 gives tiles 333 wide starting at
                        // 0, 333 and 666, and column 999 is never vectorized.
                        var top = col * (buffer.Height / divisions);
                        var bottom = top + buffer.Height / divisions - 1;

                        foreach (int row in Enumerable.Range(0, divisions))
                        {
                            var left = row * (buffer.Width / divisions);
                            var right = left + buffer.Width / divisions - 1;
                            var roi = new OpenCvSharp.Rect(left, top, right - left + 1, bottom - top + 1);
                            using (var sub = mat.Clone(roi))
                            {
                                string binaryImagePath = Path.Combine(workDirPath, string.Format("{0}_{1}{2}", col, row, imageExt));
                                Cv2.ImWrite(binaryImagePath, sub);

                                // Each tile is converted on the thread pool, so the external
                                // processes can run at the same time.
                                pendingTask.Add(Task.Run(async () =>
                                {
                                    return await DetectLines(binaryImagePath);
                                }));

                                bases.Add(new OpenCvSharp.Point(left, top));
                            }
                        }
                    }

                    // Task.WhenAll returns results in the order the tasks were added, which the
                    // index below relies on.
                    var taskResults = await Task.WhenAll(pendingTask);

                    foreach (int col in Enumerable.Range(0, divisions))
                    {
                        foreach (int row in Enumerable.Range(0, divisions))
                        {
                            // With divisions 3, col 1 and row 2 give index 5, which is the sixth
                            // tile written.
                            int index = (col * divisions) + row;
                            List<RasterPolyline> polylines = taskResults[index];
                            var converPoint = bases[index];
                            foreach (var item in polylines)
                            {
                                // Hands each polyline its tile's top-left corner in full-image
                                // pixels before adding it to the shared result.
                                item.SetBasePoint(converPoint.X, converPoint.Y);
                                result.Polylines.Add(item);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Failures are only logged, and the polylines merged so far are still
                    // returned.
                    Console.WriteLine(e.Message + "\r\n" + e.StackTrace);
                }
                finally
                {
                    if (Directory.Exists(workDirPath))
                    {
                        try 
                        { 
                            // Removes the tile images recursively. A failed delete is ignored, so
                            // cleanup never replaces the result with an exception.
                            Directory.Delete(workDirPath, true);
                        }
                        catch
                        {

                        }
                    }
                }
                return result;
            }
        }

        private OpenCvSharp.Point Convert(OpenCvSharp.Point p)
        {
            // Swaps X and Y.
            return new OpenCvSharp.Point(p.Y, p.X);
        }

        /// <summary>
        /// Runs R2VCli.exe from the executing assembly's folder, passing the image and SVG paths as
        /// quoted arguments so that paths containing spaces stay whole.
        /// </summary>
        private void Convert(string imagePath, string svgPath)
        {
            string execPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string convertPath = Path.Combine(execPath, "R2VCli.exe");

            ProcessStartInfo psi = new ProcessStartInfo();
            {
                psi.FileName = convertPath;
                psi.Arguments = string.Format("\"{0}\" \"{1}\"", imagePath, svgPath);
                psi.RedirectStandardError = false;
                psi.RedirectStandardInput = false;
                psi.RedirectStandardOutput = false;
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
            }

            using (var exeProcess = Process.Start(psi))
            {
                // Waits up to 300 times for one second each, about five minutes in total, then
                // kills the process if it is still running. No timeout is reported to the caller.
                for (int i = 0; i < 300; i++)
                {
                    exeProcess.WaitForExit(1000);
                    if (exeProcess.HasExited)
                        break;
                }

                if (!exeProcess.HasExited)
                    exeProcess.Kill();
            }
        }

        /// <summary>
        /// Returns an empty list when the image or the produced SVG is missing, or when any
        /// coordinate fails to parse.
        /// </summary>
        public async Task<List<RasterPolyline>> DetectLines(string imagePath)
        {
            var result = new List<RasterPolyline>();

            if (!File.Exists(imagePath))
                return result;

            var svgPath = FileUtil.CreateFileName(imagePath, ".svg");
            await Task.Run(() => 
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();

                Convert(imagePath, svgPath);

                sw.Stop();
                Console.WriteLine(string.Format("Write SVG elapsed : {0} seconds", sw.Elapsed.TotalSeconds));
            });

            if (!File.Exists(svgPath))
                return result;

            Stopwatch sw1 = new Stopwatch();
            sw1.Start();

            try
            {
                using (var fs = new FileStream(svgPath, FileMode.Open, FileAccess.Read))
                using (XmlReader reader = XmlReader.Create(fs))
                {
                    XDocument document = XDocument.Load(reader);
                    XNamespace ns = "http://www.w3.org/2000/svg";

                    // Only path elements directly under the SVG root are read. Paths nested inside
                    // groups are not.
                    foreach (XElement element in document.Root.Elements(ns + "path"))
                    {
                        string path = string.Empty;
                        foreach (XAttribute attribute in element.Attributes())
                        {
                            if (attribute.Name.LocalName.Equals("d", StringComparison.OrdinalIgnoreCase))
                            {
                                path = attribute.Value.Trim();
                                break;
                            }
                        }

                        if (!string.IsNullOrEmpty(path))
                        {
                            var line = new RasterPolyline();
                            // Tokens are split on single spaces, and only those starting with M or
                            // L, in either case, are read as x,y pairs. For example, 'M10,20
                            // L30,40' yields (10,20) and (30,40). Other commands are skipped.
                            foreach (var item in path.Split(' '))
                            {
                                if (item.StartsWith("M", StringComparison.OrdinalIgnoreCase)
                                    || item.StartsWith("L", StringComparison.OrdinalIgnoreCase))
                                {
                                    var points = item.Substring(1).Split(',');
                                    if (points.Length < 2)
                                        throw new Exception("illegal point coordinate format: " + item);

                                    if (double.TryParse(points[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double x)
                                        && double.TryParse(points[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double y))
                                    {
                                        line.AddPoint(new OpenCvSharp.Point(x, y));
                                    }
                                    else
                                    {
                                        // One malformed pair throws, and the catch below then
                                        // clears every polyline from this tile, not just the
                                        // current one.
                                        throw new Exception("illegal point coordinate format: " + item);
                                    }
                                }
                            }

                            // Paths with a single point are dropped.
                            if (line.PointCount > 1)
                                result.Add(line);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\r\n" + e.StackTrace);
                result.Clear();
            }
            finally
            {
                // The SVG is deleted whether parsing succeeded or not, and a failed delete is
                // ignored.
                if (File.Exists(svgPath))
                {
                    try
                    {
                        File.Delete(svgPath);
                    }
                    catch
                    {

                    }
                }

                sw1.Stop();
                Console.WriteLine(string.Format("Read SVG elapsed : {0} seconds", sw1.Elapsed.TotalSeconds));
            }

            return result;
        }
    }
}
