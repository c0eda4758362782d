// Stand-in for Brimeto.Vce.Scanning.Orthophoto.OrthophotoComputer of the host application's scan engine: projects the points
// of a cloud onto the image grid of a plane and writes the image. The stand-in's points carry no colour or intensity, so a
// depth orthophoto greys each pixel by the height above the plane of the point nearest the viewer (white nearest), and
// the other kinds mark in white the pixels points fall in. Pixels no point falls in stay black.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Brimeto.Vce.Scanning.Orthophoto
{
    public class OrthophotoComputer
    {
        private readonly PlaneProjectorClass projector;
        private double[,] depths;
        private OrthophotoType type;

        public OrthophotoComputer(PlaneProjectorClass projector)
        {
            this.projector = projector;
        }

        public string ProgressTitle { get; set; }

        /// <summary>How many points fell in the image.</summary>
        public long ProjectedPoints { get; private set; }

        public void Do(Brimeto.Sde.Cloud cloud, OrthophotoType orthophotoType)
        {
            if (cloud == null) throw new ArgumentNullException(nameof(cloud));
            if (projector.PixelsWidth < 1 || projector.PixelsHeight < 1) throw new InvalidOperationException("The image has no pixels.");
            type = orthophotoType;
            depths = new double[projector.PixelsWidth, projector.PixelsHeight];
            for (int c = 0; c < projector.PixelsWidth; c++)
                for (int r = 0; r < projector.PixelsHeight; r++)
                    depths[c, r] = double.NaN;
            ProjectedPoints = 0;
            foreach (var p in cloud.Points)
            {
                if (!projector.Project(p.X, p.Y, p.Z, out int column, out int row, out double depth)) continue;
                ProjectedPoints++;
                if (double.IsNaN(depths[column, row]) || depth > depths[column, row]) depths[column, row] = depth;
            }
            if (ProjectedPoints == 0) throw new InvalidOperationException("No point of the cloud falls in the image.");
        }

        /// <summary>Writes the image as NAME.EXT in the folder (made where missing); null where nothing was computed.</summary>
        public WrittenFiles WriteAs(string directory, string name, ImageFormat format)
        {
            if (depths == null) return null;
            double min = double.MaxValue, max = double.MinValue;
            foreach (double d in depths)
                if (!double.IsNaN(d)) { min = Math.Min(min, d); max = Math.Max(max, d); }
            Directory.CreateDirectory(directory);
            string file = Path.Combine(directory, name + "." + Extension(format));
            using (var bitmap = new Bitmap(projector.PixelsWidth, projector.PixelsHeight, PixelFormat.Format24bppRgb))
            {
                for (int c = 0; c < projector.PixelsWidth; c++)
                    for (int r = 0; r < projector.PixelsHeight; r++)
                    {
                        double d = depths[c, r];
                        int grey = double.IsNaN(d) ? 0
                            : type != OrthophotoType.Depth || max - min <= 0 ? 255
                            : 1 + (int)Math.Round(254 * (d - min) / (max - min));
                        bitmap.SetPixel(c, r, Color.FromArgb(grey, grey, grey));
                    }
                bitmap.Save(file, format);
            }
            return new WrittenFiles(file);
        }

        private static string Extension(ImageFormat format)
        {
            if (format.Equals(ImageFormat.Tiff)) return "tif";
            if (format.Equals(ImageFormat.Png)) return "png";
            if (format.Equals(ImageFormat.Jpeg)) return "jpg";
            if (format.Equals(ImageFormat.Bmp)) return "bmp";
            return format.ToString().ToLowerInvariant();
        }
    }
}
