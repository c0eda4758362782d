/*
 * Railing height either follows the surface (0) or is taken at post locations (1).
 */
namespace Teigha.Arc
{
public enum RailingCalculateHeight {
  erchFollowSurface = 0,
  erchAtPostLocations
}

}
