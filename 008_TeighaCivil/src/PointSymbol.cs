/*
 * Declares five point symbols, implicitly numbered 0 through 4 in order.
 */
namespace Teigha.Civil
{
  public enum PointSymbol
  {
    ecpsPoint,
    ecpsNone,
    ecpsCross0,
    ecpsCross45,
    ecpsLine
  }
}
