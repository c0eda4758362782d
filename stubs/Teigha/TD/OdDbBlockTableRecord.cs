// Stand-in for Teigha.TD.OdDbBlockTableRecord of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbBlockTableRecord : OdDbObject {
  private HandleRef swigCPtr;

  public OdDbBlockTableRecord(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbBlockTableRecord obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static OdDbBlockTableRecord cast(Teigha.Core.OdRxObject pObj) {
    return (OdDbBlockTableRecord)pObj;
  }

  public OdDbObjectId appendOdDbEntity(OdDbEntity pEntity) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }

  public OdDbDatabase database() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
