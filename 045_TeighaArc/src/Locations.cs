/*
 * Location codes 0 to 3, with elUnknown at zero as the enum's default value.
 */
namespace Teigha.Arc {

public enum Locations {
  elUnknown = 0,
  elInside = 1,
  elOutside = 2,
  elOnBound = 3,
}

}
