// Stand-in for Teigha.TD.OdDbObject of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbObject : Teigha.Core.OdGiDrawable {
  private HandleRef swigCPtr;

  public OdDbObject(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public virtual void audit(OdDbAuditInfo pAuditInfo) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult dwgInFields(OdDbDwgFiler pFiler) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void dwgOutFields(OdDbDwgFiler pFiler) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult dxfInFields(OdDbDxfFiler pFiler) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void dxfOutFields(OdDbDxfFiler pFiler) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void dxfOut(OdDbDxfFiler pFiler) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void subClose() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }

  public OdDbObjectId objectId() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
