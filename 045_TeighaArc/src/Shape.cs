/*
 * Fourteen shapes, implicitly numbered 0 to 13, with esCustom last at 13.
 */
namespace Teigha.Arc
{
public enum Shape {
  esRectangular,
  esRound,
  esHalfRound,
  esQuarterRound,
  esOval,
  esArch,
  esTrapezoid,
  esGothic,
  esIsoscelesTriangle,
  esRightTriangle,
  esPeakPentagon,
  esOctagon,
  esHexagon,
  esCustom
}

}
