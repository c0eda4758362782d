/*
 * Roof is 1 and floor is 2, so zero has no name here.
 */
namespace Teigha.Arc
{
public enum RoofNormal {
  ernRoof = 1,
  ernFloor
}

}
