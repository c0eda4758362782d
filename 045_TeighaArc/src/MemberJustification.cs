/*
 * Baseline is 0, and the nine grid positions run 1 to 9, top row first and left to right.
 */
namespace Teigha.Arc
{
public enum MemberJustification {
  emjBaseline = 0,
  emjTopLeft = 1,
  emjTopCenter = 2,
  emjTopRight = 3,
  emjMiddleLeft = 4,
  emjMiddleCenter = 5,
  emjMiddleRight = 6,
  emjBottomLeft = 7,
  emjBottomCenter = 8,
  emjBottomRight = 9
}

}
