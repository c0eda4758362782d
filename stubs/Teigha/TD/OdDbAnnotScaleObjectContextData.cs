// Stand-in for Teigha.TD.OdDbAnnotScaleObjectContextData of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbAnnotScaleObjectContextData : OdDbObjectContextData {
  private HandleRef swigCPtr;

  public OdDbAnnotScaleObjectContextData(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbAnnotScaleObjectContextData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public virtual OdDbObjectContext context() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult dwgInContextData(OdDbDwgFiler pFiler) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void dwgOutContextData(OdDbDwgFiler pFiler) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual OdDbObjectContext vb_context() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
