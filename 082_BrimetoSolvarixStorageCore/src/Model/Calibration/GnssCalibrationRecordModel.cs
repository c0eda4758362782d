/*
 * Pairs one calculation record with its observation records; both properties start null.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Calibration
{
    public class GnssCalibrationRecordModel
    {
        public GnssCalculationRecordModel GnssCalculationRecord { get; set; }

        public List<CalibrationObsRecordModel> CalibrationObsRecords { get; set; }
    }
}
