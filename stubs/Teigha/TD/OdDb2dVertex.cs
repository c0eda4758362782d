// Stand-in for Teigha.TD.OdDb2dVertex of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDb2dVertex : OdDbEntity {
  private HandleRef swigCPtr;

  public OdDb2dVertex(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDb2dVertex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public Vertex2dType vertexType() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public Teigha.Core.OdGePoint3d position() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public void setPosition(Teigha.Core.OdGePoint3d position) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
