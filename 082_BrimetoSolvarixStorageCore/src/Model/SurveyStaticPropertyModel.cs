/*
 * Extends BasePropertyModel with project-wide survey settings: instrument heights and offsets, map
 * scale, total station display and behaviour options, area height reduction, referenced file
 * names, language, units and three TocConfig sections. Initialisers keep a new instance free of
 * null strings and configs and set metres for both units.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class SurveyStaticPropertyModel : BasePropertyModel
    {
        /// <summary>
        /// Numeric settings without initialisers, including the display, type and option indices
        /// below, start at 0.
        /// </summary>
        public double Theoht { get; set; }
        public double Staffht { get; set; }
        public double Lroffset { get; set; }
        public double Fboffset { get; set; }
        public double Mapscale { get; set; }
        public int TotalStationDisplayIndex { get; set; }
        public int TotalStationTypeIndex { get; set; }
        public int TotalStationOptionIndex { get; set; }
        /// <summary>
        /// This is the only flag that defaults to true; the remaining TotalStation flags start
        /// false.
        /// </summary>
        public bool TotalStationExpand { get; set; } = true;
        public bool TotalStationRemoteTrigger { get; set; }
        public bool TotalStationLock { get; set; }
        public bool TotalStationHoldOffsets { get; set; }
        public bool TotalStationKeepOnTop { get; set; }
        public bool TotalStationIgnoreHor { get; set; }
        public bool TotalStationIgnoreVert { get; set; }
        public double AvgProjectionHeight { get; set; }
        public AreaHeightReductionType AreaHeightReductionType { get; set; }
        /// <summary>
        /// File names start as empty strings rather than null, so they can be compared or measured
        /// without a null check, although the setters still accept null.
        /// </summary>
        public string FileNameLayer { get; set; } = string.Empty;
        public string FileNameSymbol { get; set; } = string.Empty;
        public string FileNameSchema { get; set; } = string.Empty;
        public string FileNameCodes { get; set; } = string.Empty;
        public string FileNameSofCodes { get; set; } = string.Empty;
        public string FileNameTemplate { get; set; } = string.Empty;
        public string FileNamePointStyles { get; set; } = string.Empty;
        public string FileNameLineStyles { get; set; } = string.Empty;
        public string LocalLanguage { get; set; } = string.Empty;
        public string FileNameGisDisplay { get; set; } = string.Empty;
        public string FileNameValidTests { get; set; } = string.Empty;
        public string FilenameLsgpl { get; set; } = string.Empty;
        public string FilenameGisSearch { get; set; } = string.Empty;
        public DistUnitType HorizontalUnits { get; set; } = DistUnitType.METRES;
        public DistUnitType VerticalUnits { get; set; } = DistUnitType.METRES;
        /// <summary>
        /// Each of the three configs gets its own instance, so editing one on a fresh object leaves
        /// the other two unchanged.
        /// </summary>
        public TocConfig RasterConfig { get; set; } = new TocConfig();
        public TocConfig VectorConfig { get; set; } = new TocConfig();
        public TocConfig WmsConfig { get; set; } = new TocConfig();
    }
}
