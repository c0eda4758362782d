/*
 * Mutable bag of values for one collected point: solution quality and precision figures, satellite
 * counts, base and antenna heights, sensor and tilt settings, projection details and neighbouring
 * node indices. It holds no logic and checks nothing, so keeping fields such as ValidCoordinate
 * and NewCoordinate consistent is left to whoever fills it. Reference members start as null:
 * ProjectionProcessor, BaseCoordinate, NewCoordinate, NewObs, ResId, TrackRecord, Wgs84, Tilt,
 * Datum and Preset. Readers must check them before use.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class GnssRecord
    {
        public ProjectionProcessor ProjectionProcessor { set; get; }
        public bool AgeOk { set; get; } = false;
        public double AntennaHeight { set; get; } = 0;
        public double AntennaVerticalOffset { set; get; } = 0;
        /// <summary>
        /// Starting at null lets an unset base coordinate be told apart from one at the origin,
        /// while BaseHeight and BaseId simply read 0 when unset.
        /// </summary>
        public CoordinateModel BaseCoordinate { set; get; } = null;
        public double BaseHeight { set; get; } = 0;
        public int BaseId { set; get; } = 0;
        public int BaseNodeIndex { set; get; } = 0;
        /// <summary>
        /// Enum members without an initializer start at the enum's zero value. These are this one,
        /// ProjectionType, Quality and CorrectionMode.
        /// </summary>
        public CollectionMode CollectionMode { set; get; }
        public string Datum { set; get; }
        public int FixType { set; get; } = 0;
        public double GeoIdSep { set; get; } = 0;
        public double Hrms { set; get; } = 0;
        public CoordinateModel NewCoordinate { set; get; } = null;
        public EarthCoordinateModel NewObs { set; get; } = null;
        public int ObCount { set; get; } = 0;
        public string Preset { set; get; }
        public ProjectionType ProjectionType { set; get; }
        public GpsQuality Quality { set; get; }
        public CoordinateModel ResId { set; get; }
        public double Rms1D { set; get; } = 0;
        public double Rms2D { set; get; } = 0;
        public double Rms3D { set; get; } = 0;
        public int RmsType { set; get; } = 0;
        public int SvsGlosUsed { set; get; } = 0;
        public int SvsUsed { set; get; } = 0;
        public TrackRecord TrackRecord { set; get; } = null;
        public double UtcTime { set; get; } = 0;
        public bool ValidCoordinate { set; get; } = false;
        public EarthCoordinateModel Wgs84 { set; get; } = null;

        public double SdLatitude { set; get; } = 0;
        public double SdLongitude { set; get; } = 0;
        public double SdAltitude { set; get; } = 0;
        public double SdTot { set; get; } = 0;
        public double Pdop { set; get; } = 0;

        public bool SensorUse { set; get; } = false;
        public bool SensorAddOffset { set; get; } = false;
        public double SensorOffset { set; get; } = 0;
        public bool SensorUseReference { set; get; } = false;
        public double SensorReferenceLevel { set; get; } = 0;


        public TiltRecord Tilt { set; get; } = null;


        public GpsCorrectionMode CorrectionMode { set; get; }
        public double AntLrOffset { set; get; } = 0;
        public int PreviousNodeIndex { set; get; }
        public int NextNodeIndex { set; get; }
        public int ObsExtraIndex { set; get; }



    }
}
