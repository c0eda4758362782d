/*
 * Wraps an unmanaged stair-interference object in a managed class. Each instance holds a handle to
 * the unmanaged object and forwards every call through CyneNix with that handle. After each call
 * it rethrows any exception left pending before returning. Instances come from the constructor,
 * createObject or cast, and the memory transaction current at creation decides whether the
 * returned wrapper or the transaction owns the unmanaged object. Dispose deletes the object only
 * when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;


public class AECStairInterference : AECImpObj {
  /// <summary>
  /// Handle to the unmanaged object; HandleRef keeps this wrapper from being collected while a call
  /// using the handle is in progress, and Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECStairInterference(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairInterference_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base class receives the upcast pointer while this class keeps the pointer as given, so
    // both levels address the same unmanaged object through their own handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECStairInterference obj) {
    // A null wrapper maps to a zero handle, so callers can pass null straight through to CyneNix
    // without a separate check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call so a repeated Dispose never deletes the
          // same object twice; the handle is zeroed even when another party owns the object.
          swigCMemOwn = false;
          CyneNix.delete_AECStairInterference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECStairInterference cast(OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStairInterference_cast(OdRxObject.getCPtr(pObj));
      AECStairInterference ret = null;
      
      if(mt != null)
      {
      	// With a transaction active, an owning wrapper is handed to the transaction and the caller
      	// gets a second, non-owning wrapper over the same pointer, so the object lives until the
      	// transaction ends rather than until the caller disposes.
      	mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairInterference), cPtr, true) as AECStairInterference);
      	ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairInterference), cPtr, false) as AECStairInterference;
      }
      else
      	ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairInterference), cPtr, true) as AECStairInterference;
      
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public new static OdRxClass desc() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECStairInterference_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECStairInterference_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECStairInterference_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECStairInterference createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStairInterference_createObject();
      AECStairInterference ret = null;
      
      if(mt != null)
      {
      	mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairInterference), cPtr, true) as AECStairInterference);
      	ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairInterference), cPtr, false) as AECStairInterference;
      }
      else
      	ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairInterference), cPtr, true) as AECStairInterference;
      
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Declared new, so a call through an AECImpObj reference binds to the base member rather than
  /// this one; dxfInFields and dxfOutFields below are hidden the same way.
  /// </summary>
  public new virtual ushort GetAECType() {
    ushort ret = CyneNix.AECStairInterference_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECStairInterference_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECStairInterference_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The integer status from CyneNix is cast to OdResult without any range check.
    return (OdResult)ret;
  }

  public new virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECStairInterference_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECSmartReference GetObjectRef() {
    // The returned wrapper is created as owner, so disposing it releases the unmanaged reference
    // object it wraps.
    AECSmartReference ret = new AECSmartReference(CyneNix.AECStairInterference_GetObjectRef(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetObjectRef(AECSmartReference sref) {
    CyneNix.AECStairInterference_SetObjectRef(swigCPtr, AECSmartReference.getCPtr(sref));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECStairInterference_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
