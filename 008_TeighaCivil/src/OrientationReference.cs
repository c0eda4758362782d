/*
 * Declares four orientation references with explicit values; the numbering jumps from 2 to 9.
 */
namespace Teigha.Civil
{
  public enum OrientationReference
  {
    ecorObject = 0,
    ecorView = 1,
    ecorWorldCoordinateSystem = 2,
    ecorStartLeaderAtMarker = 9
  }
}
