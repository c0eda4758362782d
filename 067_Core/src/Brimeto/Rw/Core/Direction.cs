namespace Brimeto.Rw.Core
{
  /// <summary>Whether stations rise or fall along a track.</summary>
  public enum Direction
  {
    Unknown,
    Ascending,
    Descending,
  }
}
