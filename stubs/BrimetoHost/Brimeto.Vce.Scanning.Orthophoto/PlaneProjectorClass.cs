// Stand-in for Brimeto.Vce.Scanning.Orthophoto.PlaneProjectorClass of the host application's scan engine: the image grid on
// a plane (origin, normal, X axis, size, resolution) and where a point falls in it.
using System;
using System.Windows.Media.Media3D;

namespace Brimeto.Vce.Scanning.Orthophoto
{
    public class PlaneProjectorClass
    {
        private readonly Vector3D normal;
        private readonly Vector3D origin;
        private readonly Vector3D xAxis;
        private readonly Vector3D yAxis;

        /// <param name="normal">The plane's normal, the direction the image looks against.</param>
        /// <param name="origin">The image's lower left corner.</param>
        /// <param name="xAxis">The direction of the image's rows.</param>
        /// <param name="width">The width along the X axis, metres.</param>
        /// <param name="height">The height along the plane's Y axis (normal × X axis), metres.</param>
        /// <param name="resolution">The size of a pixel, metres.</param>
        public PlaneProjectorClass(Vector3D normal, Vector3D origin, Vector3D xAxis, double width, double height, double resolution)
        {
            this.normal = normal / normal.Length;
            this.origin = origin;
            this.xAxis = xAxis / xAxis.Length;
            this.yAxis = Vector3D.CrossProduct(this.normal, this.xAxis);
            Resolution = resolution;
            PixelsWidth = resolution > 0 && width > 0 ? (int)Math.Round(width / resolution) : 0;
            PixelsHeight = resolution > 0 && height > 0 ? (int)Math.Round(height / resolution) : 0;
        }

        public double Resolution { get; }
        public int PixelsWidth { get; }
        public int PixelsHeight { get; }

        /// <summary>The pixel (column, row from the top) the point falls in and its height above the plane; false where it falls outside.</summary>
        public bool Project(double x, double y, double z, out int column, out int row, out double depth)
        {
            var d = new Vector3D(x, y, z) - origin;
            double u = Vector3D.DotProduct(d, xAxis), v = Vector3D.DotProduct(d, yAxis);
            depth = Vector3D.DotProduct(d, normal);
            column = (int)Math.Floor(u / Resolution);
            row = PixelsHeight - 1 - (int)Math.Floor(v / Resolution);
            return column >= 0 && column < PixelsWidth && row >= 0 && row < PixelsHeight;
        }
    }
}
