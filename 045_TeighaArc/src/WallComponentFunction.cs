/*
 * Wall component role: none 0, structural 1, non-structural 2.
 */
namespace Teigha.Arc
{
public enum WallComponentFunction {
  ewcfNone = 0,
  ewcfStructural,
  ewcfNonStructural
}

}
