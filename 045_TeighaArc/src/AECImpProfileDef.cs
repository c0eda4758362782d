/*
 * Wraps a native profile-definition record so managed code can create, cast, query and serialize
 * it and read or change its profile, insertion point and extrusion direction. Each method passes
 * swigCPtr to a matching CyneNix entry point and then rethrows any exception the native side left
 * pending. Returned objects are wrapped through Helpers.odrxCreateObjectInternal, and ownership is
 * decided per call. When a MemoryManager transaction is active, the transaction gets the owning
 * wrapper and the caller gets a non-owning one. Dispose releases the native object at most once,
 * under a lock, and then hands off to the base class.
 */
using System;
using System.Runtime.InteropServices;

using Teigha.Core;

namespace Teigha.Arc {

public class AECImpProfileDef : AECImpDictRecord {
  /// <summary>
  /// Handle to the native object as this type. The base class is given the upcast pointer instead,
  /// so the two handles need not be equal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that keeps two threads in Dispose from both deleting the native object.
  /// </summary>
  private System.Object locker = new System.Object();

  /// <summary>
  /// cMemoryOwn true makes this wrapper delete the native object on Dispose. The same flag goes to
  /// the base constructor along with the upcast pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpProfileDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpProfileDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpProfileDef obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    // line throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose path, so an owning wrapper that was never disposed still
  /// frees its native object when collected.
  /// </summary>
  ~AECImpProfileDef() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // Ownership is checked again inside the lock so that two threads that both passed the
          // outer test cannot both delete. The inherited flag is cleared before the delete, so a
          // repeat call finds nothing to release.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpProfileDef(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed whether or not this wrapper owned the object, so a non-owning wrapper
      // also stops referring to native memory after Dispose.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Suppressing finalization stops the finalizer from running Dispose a second time;
    // base.Dispose then handles the base-class handle.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public new static AECImpProfileDef cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpProfileDef_cast(OdRxObject.getCPtr(pObj));
    AECImpProfileDef ret = null;
    if (mt != null) {
      // Inside a transaction two wrappers share cPtr. The owning one is registered with mt,
      // leaving release to the transaction. The returned one has ownership false, so disposing it
      // does not delete the object. With no transaction, the caller's wrapper is the owner.
      mt.AddObject((AECImpProfileDef)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpProfileDef)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else
      ret = (AECImpProfileDef)Helpers.odrxCreateObjectInternal(cPtr, true);
    // Native failures are reported through SWIGPendingException. This check turns them into a
    // managed exception after the wrapper has been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
    // never deletes the native descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpProfileDef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpProfileDef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECImpProfileDef_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpProfileDef createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpProfileDef_createObject();
    AECImpProfileDef ret = null;
    if (mt != null) {
      mt.AddObject((AECImpProfileDef)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpProfileDef)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else
      ret = (AECImpProfileDef)Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override UInt16 GetAECType() {
    UInt16 ret = CyneNix.AECImpProfileDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpProfileDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // A non-success OdResult is returned to the caller, not thrown; only a pending native
    // exception throws.
    OdResult ret = (OdResult)CyneNix.AECImpProfileDef_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpProfileDef_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(TD.OdDbDxfFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECImpProfileDef_dxfInFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpProfileDef_dxfOutFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECGeProfile GetProfile() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The profile follows the same transaction rule as createObject. Outside a transaction, the
    // caller holds the owning AECGeProfile and its Dispose deletes the native profile.
    IntPtr cPtr = CyneNix.AECImpProfileDef_GetProfile(swigCPtr);
    AECGeProfile ret = null;
    if (mt != null) {
      mt.AddObject((AECGeProfile)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGeProfile)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else
      ret = (AECGeProfile)Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdGePoint2d GetInsertionPoint() {
    // The point wrapper is created with ownership false, so disposing it does not delete the
    // native point it refers to.
    OdGePoint2d ret = new OdGePoint2d(CyneNix.AECImpProfileDef_GetInsertionPoint(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetInsertionPoint(OdGePoint2d ptInsertionPoint) {
    CyneNix.AECImpProfileDef_SetInsertionPoint(swigCPtr, OdGePoint2d.getCPtr(ptInsertionPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_AECDefs__ProfileExtrusionDir GetExtrusionDirection() {
    // Unlike the insertion point, the returned direction wrapper owns its native value and deletes
    // it on Dispose.
    SWIGTYPE_p_AECDefs__ProfileExtrusionDir ret = new SWIGTYPE_p_AECDefs__ProfileExtrusionDir(CyneNix.AECImpProfileDef_GetExtrusionDirection(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetExtrusionDirection(SWIGTYPE_p_AECDefs__ProfileExtrusionDir eExtrusionDirection) {
    CyneNix.AECImpProfileDef_SetExtrusionDirection(swigCPtr, SWIGTYPE_p_AECDefs__ProfileExtrusionDir.getCPtr(eExtrusionDirection));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
