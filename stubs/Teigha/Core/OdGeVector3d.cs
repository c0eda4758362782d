// Stand-in for Teigha.Core.OdGeVector3d of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Core {

public class OdGeVector3d : DisposableWrapper {
  private HandleRef swigCPtr;

  public OdGeVector3d(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdGeVector3d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public double x, y, z;

  public OdGeVector3d(double x, double y, double z) : this(IntPtr.Zero, true) {
    this.x = x; this.y = y; this.z = z;
  }

  // The angle between the two vectors, 0 to pi.
  public double angleTo(OdGeVector3d vect) {
    double dot = x * vect.x + y * vect.y + z * vect.z;
    double lengths = Math.Sqrt((x * x + y * y + z * z) * (vect.x * vect.x + vect.y * vect.y + vect.z * vect.z));
    return lengths == 0 ? 0 : Math.Acos(Math.Max(-1, Math.Min(1, dot / lengths)));
  }
}
}
