/*
 * Wraps a native AEC attribute object in a managed class. Each method passes the stored native
 * handle to a CyneNix entry point, then checks CyneNix.SWIGPendingException and rethrows any error
 * the native call left pending. Wrappers come from cast or createObject, which set ownership from
 * the current memory transaction, or from the public constructor given a raw pointer. The object
 * reference the attribute holds is read and replaced through GetObjectRef and SetObjectRef, and
 * its fields move through DXF filers. Dispose frees the native object only while this wrapper owns
 * it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECAttributeAecId : AECAttribute {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECAttributeAecId(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECAttributeAecId_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECAttributeAecId obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // failing here with a null dereference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance serializes concurrent Dispose calls on the same wrapper.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited ownership flag is cleared before the delete, so a repeat Dispose, or a
          // base Dispose that tests the same flag, does not free the object again.
          swigCMemOwn = false;
          CyneNix.delete_AECAttributeAecId(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip this block, while base.Dispose still
        // runs each time.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECAttributeAecId cast(Teigha.Core.OdRxObject pObj) {
    // With a current memory transaction, an owning wrapper goes to the transaction and the caller
    // gets a non-owning wrapper over the same pointer, so freeing falls to the transaction's
    // wrapper; with no transaction, the caller's wrapper owns the pointer.
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECAttributeAecId_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECAttributeAecId rtValue = null;
    if (txn != null) {
      txn.AddObject((AECAttributeAecId) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAttributeAecId), ret, true));
      rtValue = (AECAttributeAecId) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAttributeAecId), ret, false);
    } else {
      rtValue = (AECAttributeAecId) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAttributeAecId), ret, true);
    }
    // The check runs after the wrappers are built, so on a native error the transaction has
    // already received its owning wrapper when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtValue;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Class descriptors are wrapped without ownership, so disposing the returned wrapper leaves
    // the native descriptor in place.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECAttributeAecId_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECAttributeAecId_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is built by odrxCreateObjectInternal with no target type and ownership false, so
    // the returned wrapper never frees the native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECAttributeAecId_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECAttributeAecId createObject() {
    // Same ownership split as cast: an owning wrapper held by the transaction plus a non-owning
    // result, or a single owning result when no transaction is current.
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECAttributeAecId_createObject();
    AECAttributeAecId rtValue = null;
    if (txn != null) {
      txn.AddObject((AECAttributeAecId) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAttributeAecId), ret, true));
      rtValue = (AECAttributeAecId) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAttributeAecId), ret, false);
    } else {
      rtValue = (AECAttributeAecId) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAttributeAecId), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtValue;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECAttributeAecId_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECAttributeAecId_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int status is cast to OdResult with no range check.
    int ret = CyneNix.AECAttributeAecId_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECAttributeAecId_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECSmartReference GetObjectRef() {
    // The returned AECSmartReference always owns its native object, whether or not a memory
    // transaction is current, unlike the wrappers from cast and createObject.
    AECSmartReference ret = new AECSmartReference(CyneNix.AECAttributeAecId_GetObjectRef(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetObjectRef(AECSmartReference sref) {
    // A null sref reaches native code as a zero pointer through getCPtr.
    CyneNix.AECAttributeAecId_SetObjectRef(swigCPtr, AECSmartReference.getCPtr(sref));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void copyFrom(Teigha.Core.OdRxObject pSource) {
    CyneNix.AECAttributeAecId_copyFrom(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pSource));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer rather than this instance's handle, so it can run before any wrapper
    // exists for that pointer.
    string ret = CyneNix.AECAttributeAecId_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
