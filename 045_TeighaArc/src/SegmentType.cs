/*
 * Segment kind is either a straight line (0) or an arc (1).
 */
namespace Teigha.Arc
{
public enum SegmentType {
  estLine = 0,
  estArc
}

}
