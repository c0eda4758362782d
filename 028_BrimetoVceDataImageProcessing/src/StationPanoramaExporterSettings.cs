using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Vce.Data.ImageProcessing
{
    /// <summary>
    /// The choices of the station panorama export: the panorama's width in pixels and whether a station file goes beside it.
    /// </summary>
    public class StationPanoramaExporterSettings : IExporterSettings
    {
        /// <summary>Write a JSON file with the station's name and position beside each panorama.</summary>
        public bool CreateStationJson { get; set; }

        /// <summary>The panorama's width in pixels (its height is half of it).</summary>
        public int OutputWidth { get; set; } = EmbeddedConstants.GetInt(3);
    }
}
