namespace Brimeto.Rw.Core.Track.Metadata.IntervalData
{
  public enum CantSide
  {
    /// <summary>
    /// None is the enum's default value, 0.
    /// </summary>
    None,
    Left,
    Right,
    Both,
  }
}
