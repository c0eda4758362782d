/*
 * Seven muntin patterns, implicitly numbered 0 to 6, with rectangular first.
 */
namespace Teigha.Arc
{
public enum MuntinsPattern {
  empRectangular = 0,
  empDiamond,
  empStarburst,
  empSunburst,
  empGothic,
  empPrairie9Lights,
  empPrairie12Lights
}

}
