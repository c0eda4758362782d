/*
 * Stair direction is up (0) or down (1).
 */
namespace Teigha.Arc
{
public enum StairVerticalOrientation {
  esvoUp = 0,
  esvoDown
}

}
