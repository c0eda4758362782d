/*
 * Left, center and right justification relative to a stair, numbered 0 to 2.
 */
namespace Teigha.Arc
{
public enum JustificationToStair {
  ejtsLeft = 0,
  ejtsCenter,
  ejtsRight
}

}
