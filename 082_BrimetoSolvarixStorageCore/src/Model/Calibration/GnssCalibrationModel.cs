/*
 * Holds a list of calibration records, which starts null, and a session number that defaults to
 * -1.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Calibration
{
    public class GnssCalibrationModel
    {
        public List<GnssCalibrationRecordModel> GnssCalibrationRecordModels { get; set; }

        public int GnssCalibrationSession { get; set; } = -1;
    }
}
