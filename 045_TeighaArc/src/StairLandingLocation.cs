/*
 * Landing location: top 0, middle 1 or bottom 2.
 */
namespace Teigha.Arc
{
public enum StairLandingLocation {
  esllTop = 0,
  esllMiddle,
  esllBottom
}

}
