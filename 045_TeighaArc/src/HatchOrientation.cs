/*
 * Sets whether hatching is oriented globally (0) or to the object (1).
 */
namespace Teigha.Arc
{
public enum HatchOrientation {
  ehoGlobal = 0,
  ehoObject
}

}
