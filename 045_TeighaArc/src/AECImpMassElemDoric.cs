/*
 * Wraps a native Doric mass element so that managed code can create, cast, serialize, scale and
 * size it. Every member forwards to a CyneNix entry point with the stored native handle and then
 * rethrows any exception the native side left pending. Ownership decides who frees the native
 * object: Dispose deletes it only while this wrapper owns it. The factory methods hand ownership
 * to the current MemoryTransaction when one exists.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpMassElemDoric : AECImpMassElem {
  /// <summary>
  /// Native pointer for this type. The base class receives its own upcast pointer, so this field is
  /// the one to use for calls specific to the Doric element.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpMassElemDoric(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemDoric_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base constructor has already stored the upcast pointer and the ownership flag; this
    // keeps the original pointer for the Doric-specific calls.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpMassElemDoric obj) {
    // A null wrapper maps to a zero handle, so callers can pass null straight through to a native
    // call.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpMassElemDoric() {
    // The finalizer reuses Dispose, so wrappers that are never disposed still release native
    // memory they own.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // The condition is checked again under the lock so that two threads cannot both delete
          // the same native object. The flag is cleared before the delete, so any later Dispose
          // skips it.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassElemDoric(swigCPtr);
          }
        }
      }
      swigCMemOwn = false;
      // The handle is zeroed even when this wrapper did not own the object, so later calls see a
      // zero handle instead of a stale one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// With a current transaction, two wrappers are made over one pointer: an owning one given to the
  /// transaction and a non-owning one returned, so the native object lives until the transaction
  /// ends. Without a transaction, the caller receives the owning wrapper.
  /// </summary>
  public static new AECImpMassElemDoric cast(Teigha.Core.OdRxObject pObj) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr cPtr = CyneNix.AECImpMassElemDoric_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); AECImpMassElemDoric ret = null; if(mt != null) { mt.AddObject((AECImpMassElemDoric)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)); ret = (AECImpMassElemDoric)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); } else { ret = (AECImpMassElemDoric)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  /// <summary>
  /// The class descriptor is wrapped without ownership, so disposing the result never deletes it.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() { Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemDoric_desc(), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  public override Teigha.Core.OdRxClass isA() { Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemDoric_isA(swigCPtr), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership and is passed on from the native lookup as is.
    IntPtr cPtr = CyneNix.AECImpMassElemDoric_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)); Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as cast: the owning wrapper goes to the transaction if one
  /// exists, otherwise to the caller.
  /// </summary>
  public static AECImpMassElemDoric createObject() { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr cPtr = CyneNix.AECImpMassElemDoric_createObject(); AECImpMassElemDoric ret = null; if(mt != null) { mt.AddObject((AECImpMassElemDoric)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)); ret = (AECImpMassElemDoric)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); } else { ret = (AECImpMassElemDoric)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassElemDoric_GetAECType(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpMassElemDoric_referenceModule(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native status comes back as an int and is cast to OdResult, so callers must check it for
    // a failed read.
    int ret = CyneNix.AECImpMassElemDoric_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassElemDoric_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpMassElemDoric_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassElemDoric_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the mass element kind from the native side, not a System.Type.
  /// </summary>
  public override AECDbMassElem.Type GetType() {
    int ret = CyneNix.AECImpMassElemDoric_GetType(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDbMassElem.Type)ret;
  }

  public override double GetHeight() {
    double ret = CyneNix.AECImpMassElemDoric_GetHeight(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetRadius() {
    double ret = CyneNix.AECImpMassElemDoric_GetRadius(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetHeight(double dHeight) {
    CyneNix.AECImpMassElemDoric_SetHeight(swigCPtr, dHeight); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetRadius(double dRadius) {
    CyneNix.AECImpMassElemDoric_SetRadius(swigCPtr, dRadius); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the scale to the native object and returns its status code as an OdResult.
  /// </summary>
  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    int ret = CyneNix.AECImpMassElemDoric_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }
}

}
