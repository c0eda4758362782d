/*
 * Edge positions numbered 0 to 7, where none and discard come before the six sides.
 */
namespace Teigha.Arc
{
public enum SegmentEdgePosition {
  esepNone = 0,
  esepDiscard,
  esepFront,
  esepBack,
  esepLeft,
  esepRight,
  esepTop,
  esepBottom
}

}
