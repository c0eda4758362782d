/*
 * Seven stair creator point kinds, implicitly numbered 0 to 6.
 */
namespace Teigha.Arc
{
public enum StairCreatorPointType {
  escpQuarterLanding = 0,
  escpQuarterTurn,
  escpHalfLanding,
  escpHalfLandingEnd,
  escpHalfTurn,
  escpHalfTurnEnd,
  escpMultitype
}

}
