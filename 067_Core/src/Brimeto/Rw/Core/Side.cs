namespace Brimeto.Rw.Core
{
  /// <summary>
  /// The side of a track (left or right rail, seen in the direction of travel). Neither means the
  /// track axis itself; Unknown and Undefined mean no side was determined or set.
  /// </summary>
  public enum Side
  {
    Undefined = -1,
    Unknown = 0,
    Left = 1,
    Right = 2,
    Neither = 3
  }
}
