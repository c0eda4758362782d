namespace Brimeto.Rw.Core.Track.Metadata.ChainageData
{
  /// <summary>
  /// The rounding type at a vertical intersection point.
  /// </summary>
  public enum VerticalIntersectionRoundingType
  {
    /// <summary>
    /// Flat.
    /// </summary>
    Flat = 0,
    /// <summary>
    /// Crest.
    /// </summary>
    Crest = 1,
    /// <summary>
    /// Sag.
    /// </summary>
    Sag = 2,
  }
}
