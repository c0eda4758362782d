/*
 * Implementation class codes 0 to 3, with ecicLast as the highest value.
 */
namespace Teigha.Arc {

public enum ContourImplClass {
  ecicUnknown = 0,
  ecicSimple = 1,
  ecicCached = 2,
  ecicLast = 3,
}

}
