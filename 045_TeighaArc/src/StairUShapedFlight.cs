/*
 * Selects the lower (0) or upper (1) flight of a U-shaped stair.
 */
namespace Teigha.Arc
{
public enum StairUShapedFlight {
  eusfLowerFlight = 0,
  eusfUpperFlight
}

}
