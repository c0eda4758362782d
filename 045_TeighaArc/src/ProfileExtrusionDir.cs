/*
 * Profile extrusion axis X, Y or Z, numbered 0 to 2.
 */
namespace Teigha.Arc
{
public enum ProfileExtrusionDir {
  epedX = 0,
  epedY,
  epedZ
}

}
