/*
 * Holds the settings shared by imaging models: a revision number, the calibration model, crack
 * measurement and filtering parameters, and an error code. DeepCloneMembers rebuilds the two
 * parameter objects through their copy constructors, which gives the copy its own instances. It
 * then recreates the calibration from the source's base path and file names.
 */
using GARTEBEX.Imaging.Model.Calibration;

namespace GARTEBEX.Imaging.Model
{
    public abstract class ImagingModelBase
    {
        public int ImagingModelRevision { get; set; }
        public CalibrationBase CalibrationModel { get; set; }
        public CrackMeasurementParameters CrackMeasurementParameters { get; set; }
        public CrackFilteringParameters CrackFilteringParameters { get; set; }
        public ErrorCodes ErrorCode { get; set; }

        protected virtual void DeepCloneMembers(ImagingModelBase other, bool dummy)
        {
            if (other == null)
            {
                return;
            }

            // After this block both parameter objects are never null. A missing source object
            // becomes a fresh default instance rather than staying null.
            if(other.CrackMeasurementParameters != null)
            {
                this.CrackMeasurementParameters = new CrackMeasurementParameters(other.CrackMeasurementParameters);
            }
            else
            {
                this.CrackMeasurementParameters = new CrackMeasurementParameters();
            }
            if(other.CrackFilteringParameters != null)
            {
                this.CrackFilteringParameters = new CrackFilteringParameters(other.CrackFilteringParameters);
            }
            else
            {
                this.CrackFilteringParameters = new CrackFilteringParameters();
            }
            ImagingModelRevision = other.ImagingModelRevision;
            ErrorCode = other.ErrorCode;
            // The CustomCalibration test runs first, so any calibration of that type is rebuilt as
            // CustomCalibration. NivoCalibration is rebuilt from its base path alone, and every
            // other type becomes a CustomCalibration built from base path and file names. A null
            // source calibration leaves this model's calibration as it was.
            if (other.CalibrationModel != null)
            {
                var customCalibration = other.CalibrationModel as CustomCalibration;
                if (customCalibration != null)
                {
                    CalibrationModel = new CustomCalibration(customCalibration.BasePath, customCalibration.FileNames);
                }
                else
                {
                    var nivoCalibration = other.CalibrationModel as NivoCalibration;
                    if (nivoCalibration != null)
                    {
                        CalibrationModel = new NivoCalibration(nivoCalibration.BasePath);
                    }
                    else
                    {
                        CalibrationModel = new CustomCalibration(other.CalibrationModel.BasePath, other.CalibrationModel.FileNames);
                    }
                }
            }
        }
    }
}
