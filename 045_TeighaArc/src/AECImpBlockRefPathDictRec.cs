namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpBlockRefPathDictRec : AECImpDictRecord {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpBlockRefPathDictRec(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpBlockRefPathDictRec_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base constructor received the upcast pointer, while this field keeps the pointer for
    // this type's own native calls.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpBlockRefPathDictRec obj) {
    // A null record yields a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Calls the same Dispose, so finalization and explicit disposal share one release path.
  /// </summary>
  ~AECImpBlockRefPathDictRec() {
    Dispose();
  }

  public override void Dispose() {
    // The handle and ownership are checked once without the lock and again inside it, so
    // concurrent callers delete the native record at most once.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is dropped before the delete so that no other path treats the record as
            // owned while it is being freed.
            swigCMemOwn = false;
            CyneNix.delete_AECImpBlockRefPathDictRec(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // With the handle zeroed, a second Dispose skips straight to SuppressFinalize and the base
      // Dispose.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECImpBlockRefPathDictRec cast(Teigha.Core.OdRxObject pObj) {
  Teigha.Core.MemoryTransaction MemoryTransactionLocal = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECImpBlockRefPathDictRec_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
  AECImpBlockRefPathDictRec wrapper = null;
  // Under a transaction, the transaction gets one wrapper, and the caller receives another over
  // the same pointer created with ownership false.
  if (MemoryTransactionLocal != null)
  {
      MemoryTransactionLocal.AddObject(wrapper = (AECImpBlockRefPathDictRec)Teigha.Core.Helpers.odrxCreateObjectInternal(ret));
      wrapper = (AECImpBlockRefPathDictRec)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
  }
  else
  {
      wrapper = (AECImpBlockRefPathDictRec)Teigha.Core.Helpers.odrxCreateObjectInternal(ret);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return wrapper;
}

  /// <summary>
  /// desc describes the class without an instance, while isA asks the instance; both return
  /// non-owning descriptor wrappers.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    global::System.IntPtr cPtr = CyneNix.AECImpBlockRefPathDictRec_desc();
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::System.IntPtr cPtr = CyneNix.AECImpBlockRefPathDictRec_isA(swigCPtr);
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null protocolClass is passed as a zero pointer, and the result is wrapped with ownership
  /// false.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    global::System.IntPtr cPtr = CyneNix.AECImpBlockRefPathDictRec_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    global::Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpBlockRefPathDictRec createObject() {
  Teigha.Core.MemoryTransaction MemoryTransactionLocal = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  // The pointer comes from a new native record and then takes the same transaction path as cast.
  IntPtr ret = CyneNix.AECImpBlockRefPathDictRec_createObject();
  AECImpBlockRefPathDictRec wrapper = null;
  if (MemoryTransactionLocal != null)
  {
      MemoryTransactionLocal.AddObject(wrapper = (AECImpBlockRefPathDictRec)Teigha.Core.Helpers.odrxCreateObjectInternal(ret));
      wrapper = (AECImpBlockRefPathDictRec)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
  }
  else
  {
      wrapper = (AECImpBlockRefPathDictRec)Teigha.Core.Helpers.odrxCreateObjectInternal(ret);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return wrapper;
}

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpBlockRefPathDictRec_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpBlockRefPathDictRec_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The int from the native reader is cast directly to OdResult, and dxfInFields does the same.
    int ret = CyneNix.AECImpBlockRefPathDictRec_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpBlockRefPathDictRec_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpBlockRefPathDictRec_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpBlockRefPathDictRec_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gives the bound for GetBlockRefPathByIndex, whose valid indexes run from 0 to count minus one;
  /// the index is not range-checked here.
  /// </summary>
  public uint GetBlockRefPathCount() {
    uint ret = CyneNix.AECImpBlockRefPathDictRec_GetBlockRefPathCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId GetBlockRefPathByIndex(uint iIndex) {
    // Unlike the descriptor wrappers, the returned OdDbObjectId is created with the ownership flag
    // true.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpBlockRefPathDictRec_GetBlockRefPathByIndex(swigCPtr, iIndex), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId AddPath(AECDbBlockRefPath ptrNewPath) {
    // A null ptrNewPath reaches the native call as a zero pointer. The ID that comes back is
    // wrapped with ownership true, like the one from GetBlockRefPathByIndex.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpBlockRefPathDictRec_AddPath(swigCPtr, AECDbBlockRefPath.getCPtr(ptrNewPath)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
