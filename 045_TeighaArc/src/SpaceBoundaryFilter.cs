/*
 * Boundary sources widen from walls only at 0 to all linework at 2.
 */
namespace Teigha.Arc
{
public enum SpaceBoundaryFilter {
  esbfWalls = 0,
  esbfWallsAndSimpleLinework,
  esbfAllLinework
}

}
