namespace Brimeto.Solvarix.Storage.Core.Model.Calibration
{
    /// <summary>
    /// GNSS_CHK
    /// </summary>
    public class GnssCheckRecordModel
    {
        /// <summary>
        /// GNSS_CHK_PCKOORD
        /// </summary>
        public EarthCoordinateModel ChkCoordinate { get; set; }

        /// <summary>
        /// GNSS_ACT_KPCKOORD
        /// </summary>
        public EarthCoordinateModel ActCoordinate { get; set; }

        /// <summary>
        /// GNSS_CHK_AVEBAS
        /// </summary>
        public bool AveBas { get; set; }

        /// <summary>
        /// GNSS_CHK_AVEOB
        /// </summary>
        public bool AveOb { get; set; }

        /// <summary>
        /// GNSS_CHK_CKRIT
        /// </summary>
        public double MaxCheck { get; set; }

        /// <summary>
        /// GNSS_CHK_PSOLL
        /// </summary>
        public double ActualCheck { get; set; }

        /// <summary>
        /// GNSS_CHK_CKSTART
        /// </summary>
        public int StartSession { get; set; }

        /// <summary>
        /// GNSS_CHK_HASCHK
        /// </summary>
        public bool HasChkPos { get; set; }

        /// <summary>
        /// GNSS_CHK_HASACT
        /// </summary>
        public bool HasActPos { get; set; }
    }
}
