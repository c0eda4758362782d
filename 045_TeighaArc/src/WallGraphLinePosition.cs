/*
 * The wall graph line lies on the center line (0) or on the justification line (1).
 */
namespace Teigha.Arc
{
public enum WallGraphLinePosition {
  ewglpCenterLine = 0,
  ewglpJustificationLine
}

}
