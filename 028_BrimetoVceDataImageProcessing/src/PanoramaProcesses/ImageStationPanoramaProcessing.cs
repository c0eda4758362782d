using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Newtonsoft.Json.Linq;

namespace Brimeto.Vce.Data.ImageProcessing.PanoramaProcesses
{
    /// <summary>
    /// Draws the images of one image station into one equirectangular panorama (a JPG file named after the station),
    /// working in a temporary folder, and writes the station's position into a JSON file beside it when asked.
    /// </summary>
    public class ImageStationPanoramaProcessing
    {
        private readonly Project project;
        private readonly RDImageStation station;
        private readonly string workFolder;
        private readonly bool createStationJson;
        private readonly int width;

        public ImageStationPanoramaProcessing(Project project, RDImageStation station, string workFolder, string filePath, bool createStationJson, int resolution)
        {
            this.project = project;
            this.station = station;
            this.workFolder = workFolder;
            this.createStationJson = createStationJson;
            // Width is at least 2 so the height width / 2 is at least 1 and the bitmap never has a
            // zero dimension.
            width = Math.Max(resolution, 2);

            string outputPath = filePath.Trim();
            // A path with an extension counts as a file and only its folder is kept; the output is
            // always named after the station, e.g. "out/a.jpg" gives "out/<station>.jpg".
            outputPath = Path.GetExtension(outputPath) != string.Empty ? Path.GetDirectoryName(outputPath) : outputPath;
            Name = station.Name;
            FilePath = Path.Combine(outputPath, Name + ".jpg");
        }

        /// <summary>The station's name.</summary>
        public string Name { get; }

        /// <summary>The panorama file this process writes.</summary>
        public string FilePath { get; }

        public int ProgressPercent { get; private set; }
        public bool Finished { get; private set; }
        public bool Failed { get; private set; }
        public bool Canceled { get; private set; }
        public string FailMessage { get; private set; }

        /// <summary>Makes the panorama on a worker thread.</summary>
        public Task Process()
        {
            // Exceptions are recorded in FailMessage and Failed instead of faulting the task;
            // Finished is set only on success.
            return Task.Run(() =>
            {
                try
                {
                    Run();
                    Finished = true;
                }
                catch (Exception e)
                {
                    FailMessage = e.Message;
                    Failed = true;
                }
            });
        }

        /// <summary>Deletes the work folder with whatever the processes left in it.</summary>
        public void DeleteTemporaryFilesAndFolders()
        {
            if (Directory.Exists(workFolder))
                Directory.Delete(workFolder, true);
        }

        private void Run()
        {
            // Images whose file is missing are skipped; the station fails only when none remain.
            var images = station.Images.OfType<RDReferencedImage>().Where(i => i.FileName != null && File.Exists(i.FileName)).ToList();
            if (images.Count == 0)
                throw new InvalidOperationException(string.Format(StrongTypedStringTable.JpgExporter_Error_NoImages, Name));

            Directory.CreateDirectory(workFolder);
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));

            var sources = images.Select(i => new Source(i)).ToList();
            // Keeps the 2:1 equirectangular ratio, e.g. width 4096 gives 2048 rows.
            int height = width / 2;
            var panorama = new int[width * height];
            for (int v = 0; v < height; v++)
            {
                // Rows run from the zenith down to the nadir, columns clockwise from north (+Y) through east (+X).
                double elevation = Math.PI / 2 - (v + 0.5) / height * Math.PI;
                for (int u = 0; u < width; u++)
                {
                    double azimuth = (u + 0.5) / width * 2 * Math.PI;
                    // Unit vector; azimuth 0 points along +Y and π/2 along +X.
                    var direction = new Vector3D(Math.Sin(azimuth) * Math.Cos(elevation), Math.Cos(azimuth) * Math.Cos(elevation), Math.Sin(elevation));
                    // The first image that covers the direction wins, in station order; uncovered
                    // pixels stay 0.
                    foreach (var source in sources)
                    {
                        if (source.TrySample(direction, out int argb))
                        {
                            panorama[v * width + u] = argb;
                            break;
                        }
                    }
                }
                // Integer percent that reaches exactly 100 after the last row.
                ProgressPercent = (v + 1) * 100 / height;
            }

            // The JPEG is saved completely in the work folder and only then copied over FilePath,
            // replacing any existing file.
            string workFile = Path.Combine(workFolder, Path.GetRandomFileName() + ".jpg");
            using (var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                for (int v = 0; v < height; v++)
                    Marshal.Copy(panorama, v * width, data.Scan0 + v * data.Stride, width);
                bitmap.UnlockBits(data);
                bitmap.Save(workFile, ImageFormat.Jpeg);
            }
            File.Copy(workFile, FilePath, true);
            File.Delete(workFile);

            if (createStationJson)
            {
                var position = station.InstrumentToWorld.Translate;
                var json = new JObject
                {
                    ["project"] = project?.ProjectName,
                    ["station"] = Name,
                    ["panorama"] = Path.GetFileName(FilePath),
                    ["width"] = width,
                    ["height"] = height,
                    ["x"] = position.X,
                    ["y"] = position.Y,
                    ["z"] = position.Z,
                    ["images"] = new JArray(images.Select(i => i.Name)),
                };
                // The JSON shares the panorama's base name and folder.
                File.WriteAllText(Path.ChangeExtension(FilePath, ".json"), json.ToString());
            }
        }

        /// <summary>One image of the station: its pixels and the turn from world directions into the image's own.</summary>
        private sealed class Source
        {
            private readonly RDReferencedImage image;
            private readonly Matrix4D worldToImage;
            private readonly int[] pixels;
            private readonly int columns;
            private readonly int rows;

            public Source(RDReferencedImage image)
            {
                this.image = image;
                // A pose that cannot be inverted falls back to a default-constructed matrix
                // instead of failing.
                worldToImage = Matrix4D.Inverse(image.InstrumentToWorld) ?? new Matrix4D();
                using (var bitmap = new Bitmap(image.FileName))
                {
                    columns = bitmap.Width;
                    rows = bitmap.Height;
                    pixels = new int[columns * rows];
                    // Locking as 32bpp ARGB converts any source format, so each pixel is one int.
                    var data = bitmap.LockBits(new Rectangle(0, 0, columns, rows), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                    for (int r = 0; r < rows; r++)
                        Marshal.Copy(data.Scan0 + r * data.Stride, pixels, r * columns, columns);
                    bitmap.UnlockBits(data);
                }
            }

            /// <summary>The pixel the image sees in the world direction, if the direction falls on the image.</summary>
            public bool TrySample(Vector3D direction, out int argb)
            {
                argb = 0;
                var local = worldToImage.TransformVector(direction, false);
                // The image looks along local +Y; directions behind or perpendicular are rejected,
                // which also avoids dividing by zero.
                if (local.Y <= 0)
                    return false;
                // The image's pixel grid is scaled from the size the image record gives to the picture's own size.
                double scaleX = image.Width > 0 ? (double)columns / image.Width : 1;
                double scaleY = image.Height > 0 ? (double)rows / image.Height : 1;
                // Pinhole projection in the record's pixel units, e.g. Width 4000, FocalLength
                // 3000 and X/Y = 0.5 give column 3500 before scaling. Row subtracts because image
                // rows grow downward.
                double column = (image.Width / 2.0 + image.FocalLength * local.X / local.Y) * scaleX;
                double row = (image.Height / 2.0 - image.FocalLength * local.Z / local.Y) * scaleY;
                // Truncation to int below relies on this range check to stay inside the pixel
                // array.
                if (column < 0 || row < 0 || column >= columns || row >= rows)
                    return false;
                argb = pixels[(int)row * columns + (int)column];
                return true;
            }
        }
    }
}
