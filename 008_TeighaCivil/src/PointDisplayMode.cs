/*
 * Declares three point display modes, implicitly numbered 0, 1 and 2.
 */
namespace Teigha.Civil
{
  public enum PointDisplayMode
  {
    ecpdmUsePointElevation,
    ecpdmFlattenToElevation,
    ecpdmExagerateByScaleFactor
  }
}
