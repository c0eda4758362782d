// Stand-in for Teigha.TD.OdDb2dPolyline of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDb2dPolyline : OdDbCurve {
  private HandleRef swigCPtr;

  public OdDb2dPolyline(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDb2dPolyline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public OdDbObjectIterator vertexIterator() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setElevation(double elevation) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setNormal(Teigha.Core.OdGeVector3d normal) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
