using System;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Exceptions
{
  /// <summary>
  /// A point of a track can't be used (it makes no valid track geometry).
  /// </summary>
  public class InvalidPointException : ArgumentException
  {
    public InvalidPointException(Point3D point, string message)
      : base(message)
    {
      this.Point = point;
    }

    public Point3D Point { get; }
  }
}
