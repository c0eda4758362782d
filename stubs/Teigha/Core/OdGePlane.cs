// Stand-in for Teigha.Core.OdGePlane of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Core {

public class OdGePlane : DisposableWrapper {
  private HandleRef swigCPtr;

  public OdGePlane(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdGePlane obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  private OdGePoint3d origin;
  private OdGeVector3d planeNormal;

  // The XY plane through the origin.
  public OdGePlane() : this(new OdGePoint3d(0, 0, 0), new OdGeVector3d(0, 0, 1)) {
  }

  public OdGePlane(OdGePoint3d origin, OdGeVector3d normal) : this(IntPtr.Zero, true) {
    this.origin = origin;
    planeNormal = normal;
  }

  public OdGeVector3d normal() {
    return new OdGeVector3d(planeNormal.x, planeNormal.y, planeNormal.z);
  }
}
}
