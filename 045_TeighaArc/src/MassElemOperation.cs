/*
 * Boolean operations on mass elements: add 0, subtract 1, intersect 2.
 */
namespace Teigha.Arc
{
public enum MassElemOperation {
  emeoAdd = 0,
  emeoSubtract,
  emeoIntersect
}

}
