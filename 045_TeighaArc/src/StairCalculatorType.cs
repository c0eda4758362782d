/*
 * Seven stair calculator modes numbered 0 to 6, with height first.
 */
namespace Teigha.Arc
{
public enum StairCalculatorType {
  esctHeight = 0,
  esctLength,
  esctLengthAndRiserCount,
  esctRiserCount,
  esctRiserCountAndTread,
  esctRiser,
  esctTread
}

}
