using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Sdk.Cadastral.Interfaces;

namespace Brimeto.Sdk.Cadastral.StationOffset
{
    /// <summary>
    /// Class holding a world coordinate with its station-offset representation
    /// </summary>
    public class StationOffsetWorldPoint : IStationOffsetWorldPoint, IStationOffsetPoint
    {

        #region fields

        /// <summary>
        /// Point reference
        /// </summary>
        private ISurveyPoint _point;

        /// <summary>
        /// Aditional PointId (should be used for transport based networks to locate station-offset values in the transport file)
        /// </summary>
        private string _stationOffsetPointId;

        /// <summary>
        /// Feature code
        /// </summary>
        private string _featureCode;

        /// <summary>
        /// Offset value
        /// </summary>
        private double _offset;

        /// <summary>
        /// Station value
        /// </summary>
        private double _station;

        /// <summary>
        /// World coordinate feature code observation
        /// </summary>
        private FeatureCodeObservation _worldCoordinateFeatureCodeObservation;

        /// <summary>
        /// Holds the world point coordinate
        /// </summary>
        private Point3D _worldCoordinate = Point3D.Undefined;

        #endregion

        #region properties

        /// <summary>
        /// Points survey point reference
        /// </summary>
        public ISurveyPoint Point
        {
            get => _point;
            set => _point = value;
        }

        /// <summary>
        /// PointId of the Station offset point
        /// </summary>
        public string PointId
        {
            get => _stationOffsetPointId;
            set => _stationOffsetPointId = value;
        }

        /// <summary>
        /// Points feature code
        /// </summary>
        public string FeatureCode
        {
            get => _featureCode;
            set => _featureCode = value;
        }

        /// <summary>
        /// Offset value
        /// </summary>
        public double Offset
        {
            get => _offset;
            set => _offset = value;
        }

        /// <summary>
        /// Station value
        /// </summary>
        public double Station
        {
            get => _station;
            set => _station = value;
        }

        /// <summary>
        /// Points World coordinate (Point3D)
        /// </summary>
        public Point3D WorldCoordinate
        {
            get => _worldCoordinate;
            set => _worldCoordinate = value;
        }

        /// <summary>
        /// Points feature code observation
        /// </summary>
        public FeatureCodeObservation FeatureCodeObservation
        {
            get => _worldCoordinateFeatureCodeObservation;
            set => _worldCoordinateFeatureCodeObservation = value;
        }
        #endregion

        #region constructors

        /// <summary>
        /// Ctor with IStationOffsetPoint cloning to StationOffsetWorldPoint
        /// </summary>
        /// <param name="stationOffsetPoint">IStationOffsetPoint stationOffsetPoint</param>
        public StationOffsetWorldPoint(IStationOffsetPoint stationOffsetPoint)
            : this(stationOffsetPoint.PointId, stationOffsetPoint.FeatureCode, stationOffsetPoint.Station, stationOffsetPoint.Offset)
        {
            // Copies the survey point reference itself, so both objects share the same
            // ISurveyPoint.
            Point = stationOffsetPoint.Point;
        }

        /// <summary>
        /// Ctor with station/offset
        /// </summary>
        /// <param name="station">Station value</param>
        /// <param name="offset">Offset value</param>
        public StationOffsetWorldPoint(double station, double offset)
            : this(string.Empty, string.Empty, station, offset)
        {
        }

        /// <summary>
        /// Ctor with stationOffsetPointId, featureCode, station and offset
        /// </summary>
        /// <param name="pointId">PointId</param>
        /// <param name="featureCode">FeatureCode</param>
        /// <param name="station">Station value</param>
        /// <param name="offset">Offset value</param>
        public StationOffsetWorldPoint(string pointId, string featureCode, double station, double offset)
        {
            // Setters are plain field stores. Null and empty strings are kept as given and are
            // caught only by IsValid.
            PointId = pointId;
            Station = station;
            FeatureCode = featureCode;
            Offset = offset;
        }

        #endregion

        #region methods
        /// <summary>
        /// Check if StationOffsetWorldPoint is valid
        /// </summary>
        /// <returns>True if object is valid, else false</returns>
        public bool IsValid()
        {
            // Validity needs a non-empty PointId. Points built with the station/offset-only
            // constructor get string.Empty, so they are never valid until PointId is set.
            // FeatureCode, Point and WorldCoordinate are not checked, so WorldCoordinate may still
            // be Point3D.Undefined.
            return !(double.IsNaN(Station) || double.IsNaN(Offset) || string.IsNullOrEmpty(PointId));
        }
        #endregion
    }
}
