// Stand-in for Brimeto.Vce.Data.RawData.GeoReferencedImage of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    /// <summary>An image placed in the project by its georeference: the imported image file, the grid position of its first pixel's
    /// corner and the grid size of a pixel (rows counted along grid Y).</summary>
    public class GeoReferencedImage : RawDataBlock
    {
        public GeoReferencedImage(uint serialNumber) : base(serialNumber) { }

        /// <summary>The grid position of pixel (0, 0).</summary>
        public Brimeto.Vce.Geometry.Point3D Origin { get; set; }

        /// <summary>The grid width and height of one pixel.</summary>
        public double PixelWidth { get; set; } = 1.0;
        public double PixelHeight { get; set; } = 1.0;

        /// <summary>The pixel (column, row) at a grid position.</summary>
        public Brimeto.Vce.Geometry.Point3D TransformFromGridToPixel(Brimeto.Vce.Geometry.Point3D grid)
            => new Brimeto.Vce.Geometry.Point3D((grid.X - Origin.X) / PixelWidth, (grid.Y - Origin.Y) / PixelHeight, 0.0);

        /// <summary>The grid position of a pixel (column, row).</summary>
        public Brimeto.Vce.Geometry.Point3D TransformFromPixelToGrid(Brimeto.Vce.Geometry.Point3D pixel)
            => new Brimeto.Vce.Geometry.Point3D(Origin.X + pixel.X * PixelWidth, Origin.Y + pixel.Y * PixelHeight, Origin.Z);
    }
}
