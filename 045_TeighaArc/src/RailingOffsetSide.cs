/*
 * Railing offset sides: right 0, left 1, center 2, auto 3, both 4.
 */
namespace Teigha.Arc
{
public enum RailingOffsetSide {
  erosRight = 0,
  erosLeft,
  erosCenter,
  erosAuto,
  erosBoth
}

}
