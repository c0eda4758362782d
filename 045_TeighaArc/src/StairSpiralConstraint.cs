/*
 * Spiral constraint: free 0, total degrees 1, then degrees per tread implicitly at 2.
 */
namespace Teigha.Arc
{
public enum StairSpiralConstraint {
  esscFree = 0,
  esscTotalDegrees = 1,
  esscDegreesPerTread
}

}
