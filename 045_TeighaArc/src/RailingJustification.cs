/*
 * Nine railing anchor positions numbered 0 to 8, top row first and left to right.
 */
namespace Teigha.Arc
{
public enum RailingJustification {
  erjTopLeft = 0,
  erjTopCenter,
  erjTopRight,
  erjMiddleLeft,
  erjMiddleCenter,
  erjMiddleRight,
  erjBottomLeft,
  erjBottomCenter,
  erjBottomRight
}

}
