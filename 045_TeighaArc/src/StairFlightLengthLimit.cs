/*
 * Flight length limit: none 0, by risers 1, by height 2.
 */
namespace Teigha.Arc
{
public enum StairFlightLengthLimit {
  esfllNone = 0,
  esfllRisers = 1,
  esfllHeight = 2
}

}
