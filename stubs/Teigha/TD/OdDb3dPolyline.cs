// Stand-in for Teigha.TD.OdDb3dPolyline of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDb3dPolyline : OdDbCurve {
  private HandleRef swigCPtr;

  public OdDb3dPolyline(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDb3dPolyline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static OdDb3dPolyline createObject() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setPolyType(Poly3dType type) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public OdDbObjectId appendVertex(OdDb3dPolylineVertex vertex) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
