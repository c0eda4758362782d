/*
 * Three display modes, each a distinct single bit; a zero-initialized value matches none.
 */
namespace Teigha.Civil
{
  public enum SurfaceDisplayMode
  {
    ecsdmUseSurfaceElevation = 1,
    ecsdmFlattenToElevation = 2,
    ecsdmExagerateByScaleFactor = 4
  }
}
