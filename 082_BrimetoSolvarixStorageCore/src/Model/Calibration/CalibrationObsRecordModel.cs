using System.Collections.Generic;

using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Calibration
{
    /// <summary>
    /// E_KAL_OBS
    /// </summary>
    public class CalibrationObsRecordModel
    {
        /// <summary>
        /// AJUS_KOORD
        /// </summary>
        public CoordinateModel AdjustCoordinate { get; set; }

        /// <summary>
        /// AJUS_KOORD_KAL
        /// </summary>
        public CoordinateModel AdjustCoordinateCal { get; set; }

        /// <summary>
        /// ANT_HOEHE
        /// </summary>
        public double AntennaHeight { get; set; }

        /// <summary>
        /// KAL_TYP
        /// </summary>
        public CalibrationType CalibratoinType { get; set; }

        /// <summary>
        /// E
        /// </summary>
        public double E { get; set; }

        /// <summary>
        /// fpkt_art
        /// </summary>
        public int IdType { get; set; }

        /// <summary>
        /// LOKAL_GEO_ELL
        /// </summary>
        public EarthCoordinateModel LocalEll { get; set; }

        /// <summary>
        /// LOKAL_GEO
        /// </summary>
        public CoordinateModel LocalGeo { get; set; }

        /// <summary>
        /// NAM
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// EB_KOORD
        /// </summary>
        public CoordinateModel PlaneCoordinate { get; set; }

        /// <summary>
        /// EB_KOORD_KAL
        /// </summary>
        public CoordinateModel PlaneCoordinateCal { get; set; }

        /// <summary>
        /// EBKOORDINDEX
        /// </summary>
        public int PlaneCoordinateIndex { get; set; }

        /// <summary>
        /// VB
        /// </summary>
        public CoordinateModel Residual { get; set; }

        /// <summary>
        /// WGS84_GEO_ELL
        /// </summary>
        public EarthCoordinateModel Wgs84Ell { get; set; }

        /// <summary>
        /// WGS84_GEO
        /// </summary>
        public CoordinateModel Wgs84Geo { get; set; }

        /// <summary>
        /// WGS84_QU
        /// </summary>
        public List<double> Wgs84Quality { get; set; }

        /// <summary>
        /// Wt
        /// </summary>
        public double Wt { get; set; }

        /// <summary>
        /// BESTIMM_KOORD_INDEX
        /// </summary>
        public int MeasuredCoordinateIndex { get; set; }
    }
}
