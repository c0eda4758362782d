/*
 * Polygon justification of in, center or out, numbered 0 to 2.
 */
namespace Teigha.Arc
{
public enum PolygonJustification {
  epjIn = 0,
  epjCenter,
  epjOut
}

}
