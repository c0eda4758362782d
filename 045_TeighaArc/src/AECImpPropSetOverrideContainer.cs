/*
 * Wraps a native container of property-set overrides, which are added and removed by giving an
 * object reference and a property-set definition id. Managed code can create or cast the
 * container, read its override count and fetch each entry's property-set id and referenced object
 * by index, and serialize it through DWG and DXF filers. Every method passes swigCPtr to a CyneNix
 * entry point and then rethrows any pending native exception. Ids and references returned by index
 * are wrapped as owning objects, while class descriptors are non-owning. Dispose releases the
 * native container at most once, under a lock.
 */
using System;
using System.Runtime.InteropServices;

using Teigha.Core;

namespace Teigha.Arc {

public class AECImpPropSetOverrideContainer : AECImpObj {
  /// <summary>
  /// Handle to the native container as this type; the base class keeps the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Guards the release in Dispose so that concurrent callers cannot both delete the native
  /// container.
  /// </summary>
  private System.Object locker = new System.Object();

  /// <summary>
  /// When cMemoryOwn is true, this wrapper deletes the native container on Dispose, and the flag is
  /// also passed to the base constructor.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpPropSetOverrideContainer(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpPropSetOverrideContainer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpPropSetOverrideContainer obj) {
    // A null container maps to a zero handle rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Falls back to Dispose when an owning wrapper is collected without being disposed.
  /// </summary>
  ~AECImpPropSetOverrideContainer() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // The second check inside the lock closes the gap between the outer test and acquiring
          // the lock. The inherited ownership flag is cleared before delete, so only one caller
          // reaches it.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpPropSetOverrideContainer(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle applies to owning and non-owning wrappers alike, so later calls pass a
      // null pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Finalization is suppressed before the base class disposes its own handle, so the finalizer
    // never repeats this work.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public new static AECImpPropSetOverrideContainer cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpPropSetOverrideContainer_cast(OdRxObject.getCPtr(pObj));
    AECImpPropSetOverrideContainer ret = null;
    if (mt != null) {
      // With an active transaction, an owning wrapper is handed to mt and a second, non-owning
      // wrapper over the same cPtr is returned. Without one, the returned wrapper owns the native
      // object.
      mt.AddObject((AECImpPropSetOverrideContainer)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpPropSetOverrideContainer)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else
      ret = (AECImpPropSetOverrideContainer)Helpers.odrxCreateObjectInternal(cPtr, true);
    // Converts a failure recorded by the native call into a managed exception, thrown only after
    // the wrapper exists.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdRxClass desc() {
    // Ownership false means the descriptor wrapper never deletes the native class object.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpPropSetOverrideContainer_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpPropSetOverrideContainer_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECImpPropSetOverrideContainer_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpPropSetOverrideContainer createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The new native container is wrapped under the same transaction rule as cast.
    IntPtr cPtr = CyneNix.AECImpPropSetOverrideContainer_createObject();
    AECImpPropSetOverrideContainer ret = null;
    if (mt != null) {
      mt.AddObject((AECImpPropSetOverrideContainer)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpPropSetOverrideContainer)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else
      ret = (AECImpPropSetOverrideContainer)Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual UInt16 GetAECType() {
    UInt16 ret = CyneNix.AECImpPropSetOverrideContainer_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpPropSetOverrideContainer_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The OdResult from the native reader is returned as-is; only a pending native exception is
  /// thrown.
  /// </summary>
  public virtual OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECImpPropSetOverrideContainer_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpPropSetOverrideContainer_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdResult dxfInFields(TD.OdDbDxfFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECImpPropSetOverrideContainer_dxfInFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpPropSetOverrideContainer_dxfOutFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Count reported by the native container. The index given to the two getters below goes to
  /// native code unchanged, with no range check on the managed side.
  /// </summary>
  public uint GetOverrideCount() {
    uint ret = CyneNix.AECImpPropSetOverrideContainer_GetOverrideCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public TD.OdDbObjectId GetOverridePropertySet(uint iIndex) {
    // The id wrapper is created with ownership true, so it deletes its native value on Dispose.
    TD.OdDbObjectId ret = new TD.OdDbObjectId(CyneNix.AECImpPropSetOverrideContainer_GetOverridePropertySet(swigCPtr, iIndex), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_AECSmartReference GetOverrideObject(uint iIndex) {
    // The reference wrapper also owns its native value and deletes it when disposed.
    SWIGTYPE_p_AECSmartReference ret = new SWIGTYPE_p_AECSmartReference(CyneNix.AECImpPropSetOverrideContainer_GetOverrideObject(swigCPtr, iIndex), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public TD.OdDbObjectId AddSetOverride(SWIGTYPE_p_AECSmartReference rRef, TD.OdDbObjectId idPropertySetDef) {
    // Both arguments go over as native pointers, and the id produced by the native add comes back
    // as an owning wrapper.
    TD.OdDbObjectId ret = new TD.OdDbObjectId(CyneNix.AECImpPropSetOverrideContainer_AddSetOverride(swigCPtr, SWIGTYPE_p_AECSmartReference.getCPtr(rRef), TD.OdDbObjectId.getCPtr(idPropertySetDef)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveSetOverride(SWIGTYPE_p_AECSmartReference rRef, TD.OdDbObjectId idPropertySetDef) {
    // Takes the same pair of arguments as AddSetOverride but returns nothing, so only a pending
    // native exception signals failure.
    CyneNix.AECImpPropSetOverrideContainer_RemoveSetOverride(swigCPtr, SWIGTYPE_p_AECSmartReference.getCPtr(rRef), TD.OdDbObjectId.getCPtr(idPropertySetDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
