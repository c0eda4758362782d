// Stand-in for Brimeto.Vce.MobileMapping.CalibrationJson.CalibrationConstants of the host application: where a mission's
// data source keeps its calibration (the CalibrationManager subfolder, as the callers' comments name it).
namespace Brimeto.Vce.MobileMapping.CalibrationJson
{
    public static class CalibrationConstants
    {
        public const string CalibrationDirectoryName = "CalibrationManager";
        public const string DefaultCalibrationFileName = "extcal.json";
    }
}
