/*
 * Names horizontal track element kinds by integer codes in three ranges: 0 to 19, None at 99, and
 * 100 to 105.
 */
namespace Brimeto.Rw.Core.Track.Metadata.IntervalData
{
  /// <summary>
  /// The type of a horizontal track element.
  /// </summary>
  public enum HorizontalTrackElementType
  {
    StraightLine = 0,
    CircularArc = 1,
    Clothoid = 2,
    Parabola = 3,
    Bloss = 4,
    SinusoidalCurve = 5,
    DirectionChange = 6,
    ChainageJump = 7,
    CubicParabola = 8,
    End = 9,
    CosinusoidalCurve = 10,
    CubicParabolaGreece = 11,
    Schramm1 = 12,
    Bloss1 = 13,
    ViennaArc = 14,
    CubicParabolaKorea = 15,
    CubicParabolaItaly = 16,
    CubicParabolaNewSouthWales = 17,
    CubicSplineAustralia = 18,
    CubicParabolaMx = 19,
    /// <summary>
    /// None is 99, not 0, so the default value of this enum is StraightLine.
    /// </summary>
    None = 99,
    HalfSine = 100,
    RailroadChord = 101,
    Connector = 102,
    GenericSpiral = 103,
    CubicSpiral = 104,
    Biquadratic = 105,
  }
}
