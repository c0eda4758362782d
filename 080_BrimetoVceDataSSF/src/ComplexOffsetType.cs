/*
 * Kinds of complex offset, where 65535 marks an undefined one.
 */
namespace Brimeto.Vce.Data.SSF
{
  enum ComplexOffsetType
  {
    UNDEFINED_OFFSET = 65535,
    DOUBLE_DISTANCE_OFFSET = 0,
    TRIPLE_DISTANCE_OFFSET = 1,
    DOUBLE_BEARING_OFFSET = 2,
    TRIPLE_BEARING_OFFSET = 3
  };
}
