/*
 * Fraction layouts: horizontal 0, diagonal 1, not stacked 2.
 */
namespace Teigha.Arc
{
public enum ScheduleFractionFormat {
  esffHorizontal = 0,
  esffDiagonal,
  esffNotStacked
}

}
