// Stand-in for Brimeto.Vce.Data.MobileMapping.InternalCameraCalibrationValue of the host application's SDK: the values of a camera's
// internal calibration (image columns and rows, sensor size, principal point offset, focal length).
namespace Brimeto.Vce.Data.MobileMapping
{
    public enum InternalCameraCalibrationValue
    {
        CCOL,
        CROW,
        MX,
        MY,
        X0,
        Y0,
        C
    }
}
