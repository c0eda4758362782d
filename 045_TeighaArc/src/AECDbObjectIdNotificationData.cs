/*
 * Wraps a native notification-data object so managed code can create or cast it, ask for its
 * runtime class, read and write its DXF fields, and get or set the object reference and flags it
 * carries. Each call passes the stored native pointer to a CyneNix entry point and then rethrows
 * any exception that native code left pending. A flag held by the base class says whether this
 * wrapper owns the native object. Dispose releases that object at most once, and when a memory
 * transaction is current, the transaction takes ownership of newly wrapped objects instead.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbObjectIdNotificationData : AECImpObj {
  /// <summary>
  /// Holds the unconverted native pointer for this type, kept apart from the upcast pointer given
  /// to the base. HandleRef keeps this wrapper reachable while a native call is using the pointer,
  /// and Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer after the upcast entry point converts it, while this class keeps
  /// the original. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbObjectIdNotificationData(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbObjectIdNotificationData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbObjectIdNotificationData obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
    // the caller getting a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock makes concurrent Dispose calls run one at a time. The zero-handle check then makes
    // any later call skip the delete and go straight to the base.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so no later path can delete the same
          // native object a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDbObjectIdNotificationData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose runs every time, even when the handle was already zero, so the base can
      // release its own part.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Returns a wrapper of this type around pObj's native object. When a memory transaction is
  /// current, an owning wrapper is registered with the transaction and a non-owning one is
  /// returned, so the result must not be used once the transaction ends. Without a transaction, the
  /// returned wrapper owns the reference itself.
  /// </summary>
  public static AECDbObjectIdNotificationData cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbObjectIdNotificationData_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbObjectIdNotificationData ret = null;
    if (mt != null) {
      mt.AddObject((AECDbObjectIdNotificationData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObjectIdNotificationData), __ret, true));
      ret = (AECDbObjectIdNotificationData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObjectIdNotificationData), __ret, false);
    } else {
      ret = (AECDbObjectIdNotificationData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObjectIdNotificationData), __ret, true);
    }
    // The pending-exception check runs after wrapping, so a native failure still reaches the
    // caller as a thrown exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing this wrapper never
    // releases the descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbObjectIdNotificationData_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbObjectIdNotificationData_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped as a plain non-owning OdRxObject, and the caller casts it to the
    // protocol type it asked for.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbObjectIdNotificationData_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership rule as cast, this time for a newly created native object.
  /// </summary>
  public static AECDbObjectIdNotificationData createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbObjectIdNotificationData_createObject();
    AECDbObjectIdNotificationData ret = null;
    if (mt != null) {
      mt.AddObject((AECDbObjectIdNotificationData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObjectIdNotificationData), __ret, true));
      ret = (AECDbObjectIdNotificationData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObjectIdNotificationData), __ret, false);
    } else {
      ret = (AECDbObjectIdNotificationData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObjectIdNotificationData), __ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECDbObjectIdNotificationData_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbObjectIdNotificationData_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbObjectIdNotificationData_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbObjectIdNotificationData_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECSmartReference GetObjectRef() {
    // The returned reference wrapper is built with ownership true, so it releases its native value
    // when that wrapper is disposed.
    AECSmartReference ret = new AECSmartReference(CyneNix.AECDbObjectIdNotificationData_GetObjectRef(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each overload calls its own native entry point. The overload without bUpdateGeomVerGUID leaves
  /// that choice to the native side.
  /// </summary>
  public void SetObjectRef(AECSmartReference sref, bool bUpdateGeomVerGUID) {
    CyneNix.AECDbObjectIdNotificationData_SetObjectRef__SWIG_0(swigCPtr, AECSmartReference.getCPtr(sref), bUpdateGeomVerGUID);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetObjectRef(AECSmartReference sref) {
    CyneNix.AECDbObjectIdNotificationData_SetObjectRef__SWIG_1(swigCPtr, AECSmartReference.getCPtr(sref));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetObjectVersionGUID() {
    string ret = CyneNix.AECDbObjectIdNotificationData_GetObjectVersionGUID(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsFromBlockReference() {
    bool ret = CyneNix.AECDbObjectIdNotificationData_IsFromBlockReference(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsBlockReferenceBroken() {
    bool ret = CyneNix.AECDbObjectIdNotificationData_IsBlockReferenceBroken(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool UsesGeometryVersionComparison() {
    bool ret = CyneNix.AECDbObjectIdNotificationData_UsesGeometryVersionComparison(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUsesGeometryVersionComparison(bool bFlag) {
    CyneNix.AECDbObjectIdNotificationData_SetUsesGeometryVersionComparison(swigCPtr, bFlag);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can be called before any wrapper for that
  /// pointer exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbObjectIdNotificationData_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
