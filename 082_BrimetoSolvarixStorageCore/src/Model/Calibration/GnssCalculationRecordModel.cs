using System.Collections.Generic;

using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Calibration
{
    /// <summary>
    /// GNSS_BERECH
    /// </summary>
    public class GnssCalculationRecordModel
    {
        /// <summary>
        /// BAS_BASISKOORD
        /// </summary>
        public EarthCoordinateModel BaseCoordinate { get; set; }

        /// <summary>
        /// BAS_BASISKOORD_LOCAL
        /// </summary>
        public CoordinateModel BaseLocal { get; set; }

        /// <summary>
        /// BAS_BASISPOS
        /// </summary>
        public int BasePosition { get; set; }

        /// <summary>
        /// GNSS_BERECH_CALCHT
        /// </summary>
        public bool Calcht { get; set; }

        /// <summary>
        /// GNSS_BERECH_CENTROID
        /// </summary>
        public CoordinateModel Centroid { get; set; }

        /// <summary>
        /// GNSS_BERECH_CHECK
        /// </summary>
        public List<double> CheckData { get; set; }

        /// <summary>
        /// GNSS_BERECH_CALTYPE
        /// </summary>
        public CalibrationType CalibrationType { get; set; }

        /// <summary>
        /// GNSS_BERECH_SESS
        /// </summary>
        public int CurrentSessionIndex { get; set; }

        /// <summary>
        /// GNSS_BERECH_EXPONENT
        /// </summary>
        public double Exponent { get; set; }

        /// <summary>
        /// GNSS_BERECH_GHREF
        /// </summary>
        public double GeoidHeightApprox { get; set; }

        /// <summary>
        /// GNSS_BERECH_G_STATUS
        /// </summary>
        public int GeoidStatus { get; set; }

        /// <summary>
        /// GNSS_BERECH_TPCHK
        /// </summary>
        public GnssCheckRecordModel GnssCheckRecord { get; set; }

        /// <summary>
        /// GNSS_BERECH_NACHBAR
        /// </summary>
        public bool Nachbar { get; set; }

        /// <summary>
        /// GNSS_BERECH_NAM
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// GNSS_BERECH_PARAMETER
        /// </summary>
        public List<double> Parameters { get; set; }

        /// <summary>
        /// GNSS_BERECH_S0
        /// </summary>
        public double S0 { get; set; }

        /// <summary>
        /// GNSS_BERECH_SD_PARAMETER
        /// </summary>
        public List<double> SdParameters { get; set; }

        /// <summary>
        /// GNSS_BERECH_USERDEFH
        /// </summary>
        public bool UserDefinedHeight { get; set; }

        /// <summary>
        /// GNSS_BERECH_VAL
        /// </summary>
        public bool ValidParameters { get; set; }
    }
}
