// Stand-in for Teigha.Core.OdGePoint2d of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Core {

public class OdGePoint2d : DisposableWrapper {
  private HandleRef swigCPtr;

  public OdGePoint2d(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdGePoint2d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public double x, y;

  public OdGePoint2d(double x, double y) : this(IntPtr.Zero, true) {
    this.x = x; this.y = y;
  }
}
}
