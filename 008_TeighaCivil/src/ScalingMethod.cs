/*
 * Declares four scaling methods, implicitly numbered 0 through 3 in order.
 */
namespace Teigha.Civil
{
  public enum ScalingMethod
  {
    ecsmDrawingScale,
    ecsmRelativeToScreen,
    ecsmInAbsoluteUnits,
    ecsmFixedScale
  }
}
