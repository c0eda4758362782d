/*
 * Segment implementation class codes 0 to 3, with esicLast as the highest value.
 */
namespace Teigha.Arc {

public enum SegmentImplClass {
  esicUnknown = 0,
  esicBulgeSeg2D = 1,
  esicCachedSeg2D = 2,
  esicLast = 3,
}

}
