/*
 * Calibration with caller-supplied path and names; the one-argument constructor leaves FileNames
 * null.
 */
namespace GARTEBEX.Imaging.Model.Calibration
{
    public sealed class CustomCalibration : CalibrationBase
    {
        public CustomCalibration(string basePath, string[] fileNames) : base(basePath, fileNames) { }

        public CustomCalibration(string basePath) : base(basePath) { }

        public override bool UsesNivoCalibration => false;
    }
}
