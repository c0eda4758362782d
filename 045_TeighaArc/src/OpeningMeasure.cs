/*
 * Where an opening is measured: inside 0, center 1, outside 2.
 */
namespace Teigha.Arc
{
public enum OpeningMeasure {
  eomInsideOfOpening = 0,
  eomCenterOfOpening,
  eomOutsideOfOpening
}

}
