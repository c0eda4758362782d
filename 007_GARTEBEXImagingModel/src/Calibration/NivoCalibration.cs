/*
 * Calibration that always uses five fixed file names under a given base path and refuses any
 * attempt to replace them.
 */
using System;

namespace GARTEBEX.Imaging.Model.Calibration
{
    public sealed class NivoCalibration : CalibrationBase
    {
        private string[] _filePaths = new string[] {
            "Calibration_10.CALIB2",
            "Calibration_20.CALIB2",
            "Calibration_30.CALIB2",
            "Calibration_40.CALIB2",
            "Calibration_50.CALIB2"
        };

        public NivoCalibration(string basePath) : base(basePath) => BasePath = basePath;

        public override string[] FileNames
        {
            // Returns the field itself, so a caller that edits the array changes the names for
            // this instance.
            get => _filePaths;
            set => throw new InvalidOperationException("Nivo calibration file paths cannot be set.");
        }

        public override bool UsesNivoCalibration => true;
    }
}
