/*
 * Layout grid kinds: rectangular 0, radial 1, custom 2.
 */
namespace Teigha.Arc
{
public enum LayoutGridType {
  elgtRectangular = 0,
  elgtRadial,
  elgtCustom
}

}
