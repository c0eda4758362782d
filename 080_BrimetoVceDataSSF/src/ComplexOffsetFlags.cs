/*
 * Combinable bit flags that qualify a complex offset's bearing, slope and side.
 */
using System;

namespace Brimeto.Vce.Data.SSF
{
  [Flags]
  enum ComplexOffsetFlags
  {
    BEARING_IS_TRUE_NORTH_FLAG  = 1,
    MEASURED_SLOPE_INCLINATION_FLAG  = 2,
    SIDE_IS_SPECIFIED_FLAG  = 4,
    SIDE_IS_LEFT_FLAG  = 8
  };
}
