/*
 * Managed wrapper for a native isoc mass element: creation, casting, runtime type queries, DWG/DXF
 * filing, and width, depth and height access. Each call passes `swigCPtr` to a `CyneNix` entry
 * point and rethrows any pending native exception. Ownership of the native object lives in the
 * inherited `swigCMemOwn` flag. `Dispose` clears it under a lock before deleting, and `cast` and
 * `createObject` choose it based on the current `MemoryTransaction`.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpMassElemIsoc : AECImpMassElem {
  /// <summary>
  /// Native pointer as this derived type, kept apart from the base class's upcast pointer and reset
  /// to zero by `Dispose`.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Guards the native delete so concurrent `Dispose` and finalizer calls cannot both free the
  /// object.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpMassElemIsoc(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemIsoc_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpMassElemIsoc obj) {
    // For null input, returns a zero handle instead of dereferencing the wrapper.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpMassElemIsoc() {
    Dispose();
  }
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Double check: the outer test ran without the lock, so the state is confirmed again and
          // ownership dropped before `delete_AECImpMassElemIsoc` runs exactly once.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassElemIsoc(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Clearing the handle makes later calls to `Dispose`, including from the finalizer, skip
      // native cleanup.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Suppressing finalization after cleanup avoids a second pass through this method from the
    // finalizer thread.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  new public static AECImpMassElemIsoc cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction temp = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECImpMassElemIsoc_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpMassElemIsoc __result = null;
    if(temp != null) {
      // Inside a transaction, the transaction holds the owning wrapper and the caller gets a
      // non-owning one. Disposing the returned object therefore leaves the native object alive
      // until the transaction handles it.
      temp.AddObject((__result = (AECImpMassElemIsoc)global::Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true)));
      __result = (AECImpMassElemIsoc)global::Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {
      // Outside a transaction, the caller's wrapper is the owner.
      __result = (AECImpMassElemIsoc)global::Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is non-owning, so its disposal does not touch the native class
    // object.
    global::Teigha.Core.OdRxClass __ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemIsoc_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass __ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemIsoc_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Returned without ownership; the caller does not free the native protocol object.
    global::Teigha.Core.OdRxObject __ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemIsoc_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  new public static AECImpMassElemIsoc createObject() {
    global::Teigha.Core.MemoryTransaction temp = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECImpMassElemIsoc_createObject();
    AECImpMassElemIsoc __result = null;
    if(temp != null) {
      temp.AddObject((__result = (AECImpMassElemIsoc)global::Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true)));
      __result = (AECImpMassElemIsoc)global::Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {
      __result = (AECImpMassElemIsoc)global::Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassElemIsoc_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpMassElemIsoc_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The int status is cast directly to `OdResult`, so unknown codes pass through as unnamed enum
    // values.
    int ret = CyneNix.AECImpMassElemIsoc_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassElemIsoc_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpMassElemIsoc_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassElemIsoc_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override AECDbMassElem.Type GetType() {
    // Converted to `AECDbMassElem.Type` by a plain cast; no range check is made.
    int ret = CyneNix.AECImpMassElemIsoc_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDbMassElem.Type)ret;
  }

  public override double GetWidth() {
    double ret = CyneNix.AECImpMassElemIsoc_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetDepth() {
    double ret = CyneNix.AECImpMassElemIsoc_GetDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetHeight() {
    double ret = CyneNix.AECImpMassElemIsoc_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetWidth(double dWidth) {
    CyneNix.AECImpMassElemIsoc_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetDepth(double dDepth) {
    CyneNix.AECImpMassElemIsoc_SetDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetHeight(double dHeight) {
    CyneNix.AECImpMassElemIsoc_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native scale result is reported as an `OdResult` status rather than thrown, unless an
  /// exception is pending.
  /// </summary>
  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    int ret = CyneNix.AECImpMassElemIsoc_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

}

}
