/*
 * Wraps a native AEC attribute object and forwards each call to CyneNix with the stored handle,
 * followed by a check that rethrows any exception the native side left pending. cast and
 * createObject set ownership from the current memory transaction. desc and isA return non-owning
 * class descriptors. dxfInFields and dxfOutFields move the attribute's fields through a DXF filer.
 * Dispose deletes the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECAttributeUnknown1 : AECAttribute {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECAttributeUnknown1(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECAttributeUnknown1_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECAttributeUnknown1 obj) {
    // A null argument yields a zero handle rather than an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before delete_AECAttributeUnknown1 runs, so a second Dispose, or
          // one reached through the base, deletes nothing more.
          swigCMemOwn = false;
          CyneNix.delete_AECAttributeUnknown1(swigCPtr);
        }
        // After this reset, getCPtr returns a zero handle for this wrapper.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs even when the handle was already zero, so each level resets its own
      // handle.
      base.Dispose(disposing);
    }
  }

  public static AECAttributeUnknown1 cast(Teigha.Core.OdRxObject pObj) {
    // When a transaction is current, two wrappers share one pointer: the owning one is given to
    // the transaction and the non-owning one is returned. Otherwise the single returned wrapper
    // owns the pointer.
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECAttributeUnknown1_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECAttributeUnknown1 rtValue = null;
    if (txn != null) {
      txn.AddObject((AECAttributeUnknown1) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAttributeUnknown1), ret, true));
      rtValue = (AECAttributeUnknown1) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAttributeUnknown1), ret, false);
    } else {
      rtValue = (AECAttributeUnknown1) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAttributeUnknown1), ret, true);
    }
    // The pending native error is rethrown only after wrapping, so a transaction may already hold
    // a wrapper for the pointer.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtValue;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECAttributeUnknown1_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // The descriptor returned by isA is wrapped without ownership, as in desc.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECAttributeUnknown1_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The wrapper for the queried protocol object is created with ownership false.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECAttributeUnknown1_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECAttributeUnknown1 createObject() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECAttributeUnknown1_createObject();
    AECAttributeUnknown1 rtValue = null;
    if (txn != null) {
      // Mirrors cast: the transaction keeps the owning wrapper and the caller gets a non-owning
      // one over the same new object.
      txn.AddObject((AECAttributeUnknown1) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAttributeUnknown1), ret, true));
      rtValue = (AECAttributeUnknown1) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAttributeUnknown1), ret, false);
    } else {
      rtValue = (AECAttributeUnknown1) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAttributeUnknown1), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtValue;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECAttributeUnknown1_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECAttributeUnknown1_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status comes back as an int and is cast straight to OdResult.
    int ret = CyneNix.AECAttributeUnknown1_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECAttributeUnknown1_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void copyFrom(Teigha.Core.OdRxObject pSource) {
    // A null pSource is passed as a zero pointer, and native code decides how to handle it.
    CyneNix.AECAttributeUnknown1_copyFrom(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pSource));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and given a raw pointer, so no wrapper instance is needed to ask for the native class
    // name.
    string ret = CyneNix.AECAttributeUnknown1_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
