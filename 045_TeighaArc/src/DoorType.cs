/*
 * Door type codes, each set explicitly from 1 to 20 with no gaps.
 */
namespace Teigha.Arc
{
public enum DoorType {
  /// <summary>
  /// Numbering starts at 1, so zero, the default of an unset field, has no named door type.
  /// </summary>
  edtSingle = 1,
  edtDouble = 2,
  edtSingleDhung = 3,
  edtDoubleDhung = 4,
  edtDoubleOpposing = 5,
  edtUneven = 6,
  edtUnevenDhung = 7,
  edtUnevenOpposing = 8,
  edtBifold = 9,
  edtBifoldDouble = 10,
  edtPocket = 11,
  edtDoublePocket = 12,
  edtSlidingDouble = 13,
  edtSlidingTriple = 14,
  edtOverhead = 15,
  edtRevolving = 16,
  edtPassthrough = 17,
  edtAccordion = 18,
  edtPanel = 19,
  edtCommunicating = 20
}

}
