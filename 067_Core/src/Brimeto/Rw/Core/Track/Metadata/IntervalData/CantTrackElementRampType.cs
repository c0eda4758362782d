namespace Brimeto.Rw.Core.Track.Metadata.IntervalData
{
  /// <summary>
  /// The ramp type of a cant track element.
  /// </summary>
  public enum CantTrackElementRampType
  {
    /// <summary>
    /// Numbering is sparse and shares codes with HorizontalTrackElementType (Parabola, Bloss,
    /// Bloss1, ViennaArc); keep values aligned.
    /// </summary>
    Linear = 0,
    Parabola = 3,
    Bloss = 4,
    Cosinusoidal = 10,
    SShape = 12,
    Bloss1 = 13,
    ViennaArc = 14,
    /// <summary>A ramp that includes both rails (both sides canted).</summary>
    includes = 100,
    /// <summary>A ramp starting on both rails (both sides canted).</summary>
    starting = 101,
  }
}
