/*
 * Space justification relative to the floor, numbered 0 to 2.
 */
namespace Teigha.Arc
{
public enum SpaceJustification {
  esjTopToFloor = 0,
  esjBottomToFloor,
  esjBottomToSpaceBelowFloor
}

}
