/*
 * Two extents modes: common is 0 and anchor is 1.
 */
namespace Teigha.Arc
{
public enum ExtentsType {
  eetCommon = 0,
  eetAnchor = 1
}

}
