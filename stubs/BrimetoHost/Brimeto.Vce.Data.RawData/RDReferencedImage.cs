// Stand-in for Brimeto.Vce.Data.RawData.RDReferencedImage of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>An image taken at a station, placed by its station and angles.</summary>
    public class RDReferencedImage : RDMediaFile
    {
        public RDReferencedImage(uint serialNumber) : base(serialNumber) { }

        /// <summary>The station the image was taken from.</summary>
        public RDImageStation Station { get; set; }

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

        /// <summary>The camera that took the image.</summary>
        public Brimeto.Vce.Interfaces.Geodetic.Optical.ICamera Camera { get; set; }

        /// <summary>The circle readings the image was taken at.</summary>
        public double RawHzCircleReading { get; set; }
        public double RawVtCircleReading { get; set; }

        /// <summary>The picture's size and the part of the source picture it shows, in pixels.</summary>
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public int SourceColumn { get; set; }
        public int SourceRow { get; set; }
        public int SourceWidth { get; set; }
        public int SourceHeight { get; set; }

        /// <summary>The angle one pixel spans: the camera's pixel size over its focal length (NaN without a camera).</summary>
        public double ImagePixelSize => Camera is RDCamera camera && camera.CK != 0 ? camera.PixelSize / System.Math.Abs(camera.CK) : double.NaN;

        /// <summary>Which of overlapping images is drawn on top.</summary>
        public int StackingPriority { get; set; }
        public Brimeto.Vce.Interfaces.Imaging.ImageType ImageType { get; set; }

        /// <summary>Display settings of the image; null takes the project's.</summary>
        public int? Transparency { get; set; }
        public int? PictureDownSampling { get; set; }
        public bool? DisplayInGrayscale { get; set; }

        /// <summary>How many times the image's graphic was made again.</summary>
        public int GraphicUpdates { get; private set; }
        public void UpdateImageGraphic() => GraphicUpdates++;

        /// <summary>Where the image's centre lies (undefined where not known).</summary>
        public Brimeto.Vce.Geometry.Point3D ImageCenter { get; set; } = Brimeto.Vce.Geometry.Point3D.Undefined;
    }
}
