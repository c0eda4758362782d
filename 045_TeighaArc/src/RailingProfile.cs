/*
 * Railing profile shapes: rectangular 0, circular 1, custom 2.
 */
namespace Teigha.Arc
{
public enum RailingProfile {
  erpRectangular = 0,
  erpCircular,
  erpCustom
}

}
