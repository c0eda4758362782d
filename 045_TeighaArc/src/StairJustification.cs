/*
 * Stair justification of left, center or right, numbered 0 to 2.
 */
namespace Teigha.Arc
{
public enum StairJustification {
  esjLeft = 0,
  esjCenter,
  esjRight
}

}
