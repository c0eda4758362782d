/*
 * Holds where calibration files live, as a base path plus file names, and reports that the fixed
 * Nivo file set is not used.
 */
namespace GARTEBEX.Imaging.Model.Calibration
{
    public class CalibrationBase
    {
        protected CalibrationBase() { }

        protected CalibrationBase(string basePath) => BasePath = basePath;

        protected CalibrationBase(string basePath, string[] fileNames) : this(basePath) => FileNames = fileNames;

        public virtual string BasePath { get; set; }

        public virtual string[] FileNames { get; set; }

        public virtual bool UsesNivoCalibration => false;
    }
}
