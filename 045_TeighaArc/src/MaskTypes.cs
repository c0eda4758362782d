/*
 * Two codes: emtMask at zero, which is the enum's default, and emtBoundary at one.
 */
namespace Teigha.Arc {

public enum MaskTypes {
  emtMask = 0,
  emtBoundary = 1,
}

}
