/*
 * A stair turn is made as a turn (0) or as a landing (1).
 */
namespace Teigha.Arc
{
public enum StairTurnType {
  esttTurn = 0,
  esttLanding
}

}
