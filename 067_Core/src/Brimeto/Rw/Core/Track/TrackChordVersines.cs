using System.Globalization;

namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// Versines along a track chord.
  /// </summary>
  public struct TrackChordVersines
  {
    /// <summary>
    /// Position along track.
    /// </summary>
    public readonly TrackChordPosition Position;

    /// <summary>
    /// True if versines were computed perpendicular to cant.
    /// </summary>
    public readonly bool PerpendicularToCant;

    /// <summary>
    /// Horizontal versine in meters.
    /// </summary>
    public readonly double Horizontal;

    /// <summary>
    /// Vertical versine in meters.
    /// </summary>
    public readonly double Vertical;

    /// <summary>
    /// Creates new versines.
    /// </summary>
    /// <param name="position">Position along track.</param>
    /// <param name="perpendicularToCant">True if versines were computed perpendicular to cant.</param>
    /// <param name="horizontal">Horizontal versine in meters.</param>
    /// <param name="vertical">Vertical versine in meters.</param>
    public TrackChordVersines(TrackChordPosition position, bool perpendicularToCant, double horizontal, double vertical)
    {
      this.Position = position;
      this.PerpendicularToCant = perpendicularToCant;
      this.Horizontal = horizontal;
      this.Vertical = vertical;
    }

    internal void GetRadii(double chordLength, out double radiusH, out double radiusV)
    {
      // The horizontal radius is negated, so its sign convention is the opposite of the vertical
      // one.
      radiusH = -ComputeRadius(chordLength, this.Horizontal);
      radiusV = ComputeRadius(chordLength, this.Vertical);
    }

    private static double ComputeRadius(double chordLength, double versine)
    {
      // Versines within ±1e-20 count as straight track, so an infinite radius is returned instead
      // of dividing by almost zero.
      if (versine < -1E-20 || versine > 1E-20)
        return versine/2.0 + chordLength*chordLength/(8.0*versine);

      // An exact zero, including negative zero because -0.0 >= 0.0, gives positive infinity.
      if (versine >= 0.0)
        return double.PositiveInfinity;
      return double.NegativeInfinity;
    }

    /// <summary>
    /// Returns some debug details of this instance.
    /// </summary>
    public override string ToString()
    {
      // Versines are shown in millimeters.
      return string.Format(NumberFormatInfo.InvariantInfo, LocalizedStrings.GetString(29913), this.Horizontal*1000.0, this.Vertical*1000.0, this.Position);
    }
  }
}
