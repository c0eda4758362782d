/*
 * Stair alignment modes: free at 0, then three tread and riser pairings at 1 to 3.
 */
namespace Teigha.Arc
{
public enum StairAlignmentType {
  esatFree = 0,
  esatTreadToTread,
  esatTreadToRiser,
  esatRiserToRiser
}

}
