/*
 * Wraps a native endcap-style dictionary record that stores four object ids: start jamb, end jamb,
 * head and sill. Creation, casting, disposal and exception rethrowing follow the same pattern as
 * the other wrappers: an owning wrapper goes to the current transaction if one exists, and a
 * non-owning one goes to the caller. Each getter wraps the returned native id in a new
 * OdDbObjectId marked as owning, so every call yields a separate wrapper responsible for its own
 * native copy. Setters pass only the id's handle.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECImpOpeningEndcapStyle : AECImpDictRecord {
  /// <summary>
  /// Pointer typed for this class; the base holds the upcast form and is released through
  /// base.Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Lock guarding the single native delete in Dispose.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// cPtr is upcast via CyneNix for the base; cMemoryOwn marks whether this wrapper frees the
  /// native record.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpOpeningEndcapStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpOpeningEndcapStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECImpOpeningEndcapStyle obj) {
    // Null maps to a zero handle rather than an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpOpeningEndcapStyle() {
    // The finalizer path does nothing further once the handle is zero.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Re-checked under the lock so a concurrent Dispose cannot delete twice; the flag is
          // cleared before the delete.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpOpeningEndcapStyle(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes repeat calls skip native work.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Runs after this class's cleanup so the base releases its own pointer.
    base.Dispose();
  }

  public static AECImpOpeningEndcapStyle cast(Teigha.Core.OdRxObject pObj) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpOpeningEndcapStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpOpeningEndcapStyle retObject = null;

    // With a transaction, the transaction's wrapper owns the native record and the returned one
    // does not; without one, the caller owns and must dispose it.
    if(trans != null) {
      trans.AddObject((AECImpOpeningEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECImpOpeningEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      retObject = (AECImpOpeningEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);

    // Rethrows a native error only after the wrappers above have been created.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor is non-owning; disposing it leaves the native class intact.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpOpeningEndcapStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpOpeningEndcapStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpOpeningEndcapStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpOpeningEndcapStyle createObject() {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Follows the same transaction ownership rule as cast.
    IntPtr ret = CyneNix.AECImpOpeningEndcapStyle_createObject();
    AECImpOpeningEndcapStyle retObject = null;

    if(trans != null) {
      trans.AddObject((AECImpOpeningEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECImpOpeningEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      retObject = (AECImpOpeningEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpOpeningEndcapStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpOpeningEndcapStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The status int is cast to OdResult unchecked.
    int ret = CyneNix.AECImpOpeningEndcapStyle_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpOpeningEndcapStyle_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpOpeningEndcapStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The filer's handle is forwarded; nothing is written on the managed side.
    CyneNix.AECImpOpeningEndcapStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetStartJambEndcap() {
    // true makes this OdDbObjectId own the native id it wraps, so it must be disposed or
    // finalized.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpOpeningEndcapStyle_GetStartJambEndcap(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStartJambEndcap(Teigha.TD.OdDbObjectId idEndcap) {
    // Only the handle of idEndcap is passed; the caller keeps ownership of its wrapper.
    CyneNix.AECImpOpeningEndcapStyle_SetStartJambEndcap(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEndcap));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetEndJambEndcap() {
    // Same owning-wrapper pattern as the start jamb getter.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpOpeningEndcapStyle_GetEndJambEndcap(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndJambEndcap(Teigha.TD.OdDbObjectId idEndcap) {
    CyneNix.AECImpOpeningEndcapStyle_SetEndJambEndcap(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEndcap));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetHeadEndcap() {
    // Owning wrapper, as with the jamb getters.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpOpeningEndcapStyle_GetHeadEndcap(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHeadEndcap(Teigha.TD.OdDbObjectId idEndcap) {
    CyneNix.AECImpOpeningEndcapStyle_SetHeadEndcap(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEndcap));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetSillEndcap() {
    // Owning wrapper, as with the other endcap getters.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpOpeningEndcapStyle_GetSillEndcap(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSillEndcap(Teigha.TD.OdDbObjectId idEndcap) {
    // Forwards the handle; the caller still owns idEndcap.
    CyneNix.AECImpOpeningEndcapStyle_SetSillEndcap(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEndcap));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SubClose() {
    // Forwards the close notification to the native record with no managed state change.
    CyneNix.AECImpOpeningEndcapStyle_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
