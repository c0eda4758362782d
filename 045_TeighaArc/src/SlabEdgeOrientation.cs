/*
 * Slab edge cut: plump cut 0, square cut 1.
 */
namespace Teigha.Arc
{
public enum SlabEdgeOrientation {
  eseoPlumpCut = 0,
  eseoSquareCut
}

}
