// Stand-in for Teigha.TD.OdDbLeader of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbLeader : OdDbCurve {
  private HandleRef swigCPtr;

  public OdDbLeader(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbLeader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static OdDbLeader cast(Teigha.Core.OdRxObject pObj) {
    return (OdDbLeader)pObj;
  }

  public void getPlane(Teigha.Core.OdGePlane plane, out Planarity planarity) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setPlane(Teigha.Core.OdGePlane plane) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public Teigha.Core.OdGeVector3d annotationOffset() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setAnnotationOffset(Teigha.Core.OdGeVector3d offset) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
