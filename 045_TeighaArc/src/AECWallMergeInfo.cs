/*
 * Wraps a native wall-merge record that holds a database object id for a merger object. Callers
 * can create it or downcast to it, stream it through DXF filers, and read or set that id. Each
 * method calls a CyneNix entry point with the stored handle and rethrows any exception the native
 * side left pending. Creation, casting and GetMergerObject all split ownership between a current
 * MemoryTransaction and the returned wrapper, and Dispose frees the native object only for an
 * owning wrapper.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECWallMergeInfo : AECImpObj {
  /// <summary>
  /// Hides the base handle. The base keeps the upcast pointer, and this field keeps the pointer
  /// that the AECWallMergeInfo entry points take.
  /// </summary>
  private new HandleRef swigCPtr;
  private new object locker = new object();

  /// <summary>
  /// cMemoryOwn is handed to the base and later controls whether Dispose deletes.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallMergeInfo(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallMergeInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECWallMergeInfo obj) {
    // A null wrapper maps to a zero handle, which reaches the native side as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The flag is reset before delete_AECWallMergeInfo and the handle is zeroed after it, so a
    // second Dispose skips the delete and only repeats base.Dispose.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECWallMergeInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECWallMergeInfo cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECWallMergeInfo_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECWallMergeInfo ret = null;
      // Inside a transaction, the owning wrapper goes to the transaction and the caller receives a
      // non-owning wrapper over the same pointer. Outside one, the caller's wrapper owns it.
      if (mt != null) {
        mt.AddObject((AECWallMergeInfo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallMergeInfo), cPtr, true));
        ret = (AECWallMergeInfo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallMergeInfo), cPtr, false);
      }
      else {
        ret = (AECWallMergeInfo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallMergeInfo), cPtr, true);
      }
      // Any native failure recorded during the cast is rethrown here as a .NET exception.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallMergeInfo_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    // The class descriptor is wrapped non-owning, so disposing it leaves the native object alone.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallMergeInfo_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // queryX results are wrapped without ownership.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECWallMergeInfo_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static AECWallMergeInfo createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECWallMergeInfo_createObject();
      AECWallMergeInfo ret = null;
      // Same transaction-based ownership split as cast, applied to a newly created native object.
      if (mt != null) {
        mt.AddObject((AECWallMergeInfo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallMergeInfo), cPtr, true));
        ret = (AECWallMergeInfo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallMergeInfo), cPtr, false);
      }
      else {
        ret = (AECWallMergeInfo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallMergeInfo), cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECWallMergeInfo_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECWallMergeInfo_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status is returned as OdResult, and a pending native exception still takes
    // priority over it.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECWallMergeInfo_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECWallMergeInfo_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetMergerObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // The native call hands back a pointer to an object id that this wrapper must manage.
      IntPtr cPtr = CyneNix.AECWallMergeInfo_GetMergerObject(swigCPtr);
      Teigha.TD.OdDbObjectId ret = null;
      // With a transaction open, the owning OdDbObjectId wrapper is registered with it and a
      // non-owning one is returned. Otherwise the returned id wrapper owns the native id.
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public void SetMergerObject(Teigha.TD.OdDbObjectId id) {
    // Only the id's handle is passed, and the stored id comes from whatever the native setter
    // keeps.
    CyneNix.AECWallMergeInfo_SetMergerObject(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
      // Needs only a raw pointer, so it can be called without a wrapper instance.
      string ret = CyneNix.AECWallMergeInfo_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

}

}
