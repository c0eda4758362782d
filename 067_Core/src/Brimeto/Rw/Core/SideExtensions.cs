/*
 * Maps Left to Right and Right to Left. Every other value, Unknown included, maps to Unknown.
 */
namespace Brimeto.Rw.Core
{
  public static class SideExtensions
  {
    public static Side Opposite(this Side side)
    {
      switch (side)
      {
        case Side.Left:
          return Side.Right;
        case Side.Right:
          return Side.Left;
        default:
          return Side.Unknown;
      }
    }
  }
}
