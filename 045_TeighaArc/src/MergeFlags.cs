namespace Teigha.Arc {

/**
 * MergeFlags - set of bitwise flags
 */
public enum MergeFlags {
  /// <summary>
  /// Combine with bitwise OR, e.g. emfMergeArcs | emfMergeOrigin gives 5.
  /// </summary>
  emfMergeArcs = 1,
  emfIgnoreMetadata = 2,
  emfMergeOrigin = 4,
}

}
