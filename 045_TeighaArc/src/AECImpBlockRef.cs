namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpBlockRef : AECImpGeo {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpBlockRef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpBlockRef_SWIGUpcast(cPtr), cMemoryOwn) {
    // Keeps this type's own pointer, while the base constructor received the upcast one.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpBlockRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;
  /// <summary>
  /// locker serialises the second ownership check and the native delete in Dispose.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// Reuses Dispose, which turns a later call into a no-op for this class by zeroing the handle,
  /// before passing on to the base Dispose.
  /// </summary>
  ~AECImpBlockRef() {
    Dispose();
  }

  public override void Dispose() {
    // The outer checks avoid taking the lock when nothing is owned. The inner check repeats them
    // under the lock, so two threads disposing at once delete the native object only once.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the delete call, so any later check of swigCMemOwn sees
            // the object as no longer owned.
            swigCMemOwn = false;
            CyneNix.delete_AECImpBlockRef(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes repeated Dispose calls skip the delete and makes getCPtr hand out
      // a zero handle from then on.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Finalization is suppressed after explicit disposal, and the base class then releases its own
    // layer.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECImpBlockRef cast(Teigha.Core.OdRxObject pObj) {
  Teigha.Core.MemoryTransaction MemoryTransactionLocal = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECImpBlockRef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
  AECImpBlockRef wrapper = null;
  // An open transaction receives one wrapper, and the caller gets a second wrapper over the same
  // pointer made with ownership false. Without a transaction, the caller gets the single
  // default-argument wrapper.
  if (MemoryTransactionLocal != null)
  {
      MemoryTransactionLocal.AddObject(wrapper = (AECImpBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternal(ret));
      wrapper = (AECImpBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
  }
  else
  {
      wrapper = (AECImpBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternal(ret);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return wrapper;
}

  public static Teigha.Core.OdRxClass desc() {
    global::System.IntPtr cPtr = CyneNix.AECImpBlockRef_desc();
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::System.IntPtr cPtr = CyneNix.AECImpBlockRef_isA(swigCPtr);
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    global::System.IntPtr cPtr = CyneNix.AECImpBlockRef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    global::Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpBlockRef createObject() {
  Teigha.Core.MemoryTransaction MemoryTransactionLocal = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  // The pointer comes from a new native instance and then takes the same transaction path as cast.
  IntPtr ret = CyneNix.AECImpBlockRef_createObject();
  AECImpBlockRef wrapper = null;
  if (MemoryTransactionLocal != null)
  {
      MemoryTransactionLocal.AddObject(wrapper = (AECImpBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternal(ret));
      wrapper = (AECImpBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
  }
  else
  {
      wrapper = (AECImpBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternal(ret);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return wrapper;
}

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpBlockRef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpBlockRef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native status int is cast straight to OdResult, as in dxfInFields below.
    int ret = CyneNix.AECImpBlockRef_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpBlockRef_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpBlockRef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpBlockRef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeScale3d GetScale() {
    // The native scale is wrapped with the ownership flag false, as with the descriptor wrappers
    // above.
    Teigha.Core.OdGeScale3d ret = new Teigha.Core.OdGeScale3d(CyneNix.AECImpBlockRef_GetScale(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetScale only hands the value to the native setter and reports nothing. ScaleTo below
  /// overrides the base method and returns the native status as an OdResult.
  /// </summary>
  public void SetScale(Teigha.Core.OdGeScale3d sScale) {
    CyneNix.AECImpBlockRef_SetScale(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    int ret = CyneNix.AECImpBlockRef_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

}
}
