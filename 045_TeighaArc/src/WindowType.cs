/*
 * Window type codes set explicitly from 1 to 15 with no gaps, so zero, the default of an unset
 * field, has no name.
 */
namespace Teigha.Arc
{
public enum WindowType {
  ewtPicture = 1,
  ewtSingleHung = 2,
  ewtDoubleHung = 3,
  ewtAwningTransom = 4,
  ewtDoubleCasement = 5,
  ewtGlider = 6,
  ewtHopperTransom = 7,
  ewtPassThrough = 8,
  ewtSingleCasement = 9,
  ewtSingleHopper = 10,
  ewtSingleAwning = 11,
  ewtVerticalPivot = 12,
  ewtHorizontalPivot = 13,
  ewtUnevenSingleHung = 14,
  ewtUnevenDoubleHung = 15
}

}
