// Stand-in for Teigha.Core.OdGePoint3d of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Core {

public class OdGePoint3d : DisposableWrapper {
  private HandleRef swigCPtr;

  public OdGePoint3d(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdGePoint3d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public double x, y, z;

  public OdGePoint3d(double x, double y, double z) : this(IntPtr.Zero, true) {
    this.x = x; this.y = y; this.z = z;
  }
}
}
