/*
 * An opening is measured to the inside (0) or the outside (1) of the frame.
 */
namespace Teigha.Arc
{
public enum OpeningMeasureTo {
  eomtInsideFrame = 0,
  eomtOutsideFrame = 1
}

}
