// Stand-in for Brimeto.Vce.Data.RawData.RDReferencedImage of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>An image taken at a station, placed by its station and angles.</summary>
    public class RDReferencedImage : RDStation
    {
        public RDReferencedImage(uint serialNumber) : base(serialNumber) { }

        /// <summary>The station the image was taken from.</summary>
        public RDStation Station { get; set; }

        /// <summary>The image's size in pixels, its focal length in pixels and the lens position in instrument coordinates.</summary>
        public int Width { get; set; }
        public int Height { get; set; }
        public double FocalLength { get; set; } = 1.0;
        public Brimeto.Vce.Geometry.Vector3D LensOffset { get; set; }

        /// <summary>The direction (instrument coordinates, the view along +Y) through a pixel given as (row, column).</summary>
        public Brimeto.Vce.Geometry.Vector3D PixelToAngle(Brimeto.Vce.Geometry.Vector3D rowColumn)
            => new Brimeto.Vce.Geometry.Vector3D(rowColumn.Y - Width / 2.0, FocalLength, Height / 2.0 - rowColumn.X);

        public Brimeto.Vce.Geometry.Vector3D LensPosition() => LensOffset;
    
        /// <summary>The file that holds the picture.</summary>
        public string FileName { get; set; }
    

        /// <summary>Where the camera turned about when it took the image (undefined where not known).</summary>
        public Brimeto.Vce.Geometry.Point3D PivotPosition { get; set; } = Brimeto.Vce.Geometry.Point3D.Undefined;
}
}
