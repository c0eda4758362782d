// Stand-in for Teigha.TD.OdDbPolyline of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbPolyline : OdDbCurve {
  private HandleRef swigCPtr;

  public OdDbPolyline(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbPolyline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public void setElevation(double elevation) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setNormal(Teigha.Core.OdGeVector3d normal) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
