/*
 * Relation kinds in forward and reverse pairs numbered 0 to 5, with ertNoRef last at 6.
 */
namespace Teigha.Arc
{
public enum RelType {
  ertOwnerOf = 0,
  ertOwnedBy,
  ertDispRepOf,
  ertDispRepFor,
  ertLocRefOf,
  ertLocRefFor,
  ertNoRef
}

}
