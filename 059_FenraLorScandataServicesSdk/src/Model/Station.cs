using System;

namespace FenraLor.ScandataServices.Sdk.Model
{
    /// <summary>
    /// An object representing information about Stations.
    /// </summary>
    public class Station
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the client-side defined name of the station.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the ingestion status of the station.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="StationFieldOfView"/> of the station.
        /// </summary>
        public StationFieldOfView FOV { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="StationPosition"/> of the station.
        /// </summary>
        public StationPosition Position { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="StationOrientation"/> of the station.
        /// </summary>
        public StationOrientation Orientation { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="StationImageInfo"/> of the station.
        /// </summary>
        public StationImageInfo ImageInfo { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="StationTilesetInfo"/> of the station.
        /// </summary>
        public StationTilesetInfo TilesetInfo { get; set; }
    }

    /// <summary>
    /// The request body for each station sent to UpdateStationsAsync. Orientation and position
    /// follow the same units as Station.
    /// </summary>
    public class StationCreateRequest
    {
        /// <summary>
        /// Gets or sets the name of the Station.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the original file name of the image to be uploaded for the station.
        /// </summary>
        public string Filename { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="StationOrientation"/> of the station.
        /// </summary>
        public StationOrientation Orientation { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="StationPosition"/> of the station.
        /// </summary>
        public StationPosition Position { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="StationFieldOfView"/> of the station.
        /// </summary>
        public StationFieldOfView FOV { get; set; }
    }

    /// <summary>
    /// A Field of View defining where the image is taken from within the Pointcloud scan.
    /// Vertical and horizontal coverage of the station image is defined by a value in degree.
    /// If an exported panorama is cropped the field of view will change. vertical and horizontal viewing
    /// angle define coverage. Station orientation however will always correspond to the original scan.
    /// </summary>
    public class StationFieldOfView
    {
        /// <summary>
        /// Elevation limits of the image's field of view, in degrees.
        /// </summary>
        public double MinElevation { get; set; }

        public double MaxElevation { get; set; }

        /// <summary>
        /// Azimuth limits of the image's field of view, in degrees.
        /// </summary>
        public double StartAzimuth { get; set; }

        public double EndAzimuth { get; set; }
    }

    public class StationImageInfo
    {
        /// <summary>
        /// Size of the uploaded image file; it is a long so files over 2 GB fit.
        /// </summary>
        public long RawFileSize { get; set; }

        /// <summary>
        /// Pixel size of the image as uploaded, before any resizing for tiles.
        /// </summary>
        public int OriginalWidth { get; set; }

        public int OriginalHeight { get; set; }
    }

    /// <summary>
    /// CS info: orientation (in this project)
    /// </summary>
    public class StationOrientation
    {
        /// <summary>
        /// Radians
        /// </summary>
        public double Yaw { get; set; }

        /// <summary>
        /// Radians
        /// </summary>
        public double Pitch { get; set; }

        /// <summary>
        /// Radians
        /// </summary>
        public double Roll { get; set; }
    }

    /// <summary>
    /// x,y,z in meters in the pointcloud CS coordinate system.
    /// </summary>
    public class StationPosition
    {
        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }
    }

    /// <summary>
    /// Contains information to reconstruct tileset URL for each level.
    /// </summary>
    public class StationTilesetInfo
    {
        /// <summary>
        /// The base URL from which tile addresses are built for each level with TileTemplate.
        /// </summary>
        public Uri TilesetUrl { get; set; }

        public int TileSize { get; set; }

        /// <summary>
        /// Pixel size of the image after resizing for tiling, which may differ from the original
        /// size.
        /// </summary>
        public int ResizedWidth { get; set; }

        public int ResizedHeight { get; set; }

        /// <summary>
        /// The number of zoom levels available in the tileset.
        /// </summary>
        public int Levels { get; set; }

        public string TileTemplate { get; set; }
    }
}
