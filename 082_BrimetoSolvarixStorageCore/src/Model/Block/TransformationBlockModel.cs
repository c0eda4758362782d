/*
 * Pairs an enable flag with one GNSS calibration record; the record starts null.
 */
using Brimeto.Solvarix.Storage.Core.Model.Calibration;

namespace Brimeto.Solvarix.Storage.Core.Model.Block
{
    public class TransformationBlockModel : BaseBlockModel
    {
        public bool TransformationEnabled { get; set; }

        public GnssCalibrationRecordModel Transformation { get; set; }
    }
}
