/*
 * Wall justification of left, center or right at 0 to 2, then baseline at 3.
 */
namespace Teigha.Arc
{
public enum WallJustification {
  ewjLeft = 0,
  ewjCenter,
  ewjRight,
  ewjBaseline
}

}
