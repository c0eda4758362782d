/*
 * Regeneration type codes 0 to 5, with erteLastType as the highest value.
 */
namespace Teigha.Arc {

public enum RegenTypeExt {
  erteDefault = 0,
  erteInterference = 1,
  erteSpaceBoundary = 2,
  erteAECExtents = 3,
  erteSectionRegen = 4,
  erteLastType = 5,
}

}
