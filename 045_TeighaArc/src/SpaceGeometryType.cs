/*
 * Space geometry kinds: 2D 0, extrusion 1, free-form 2.
 */
namespace Teigha.Arc
{
public enum SpaceGeometryType {
  esgt2D = 0,
  esgtExtrusion,
  esgtFreeForm
}

}
