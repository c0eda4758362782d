/*
 * Values are set explicitly from 0 to 9, so each name keeps its number even if the members are
 * reordered.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Type of calibration performed on stations
    /// </summary>
    public enum CalibrationType
    {
        none = 0,
        affine = 1,
        planeadjust = 2,
        planeadjustwt = 3,
        L1norm = 4,
        planehelmert4P = 5,
        planehelmert4PfixedScale = 6,
        planeadjustLCL = 7,
        planeadjustFixedScale = 8,
        planehelmert4PHeXML = 9,
    }
}
