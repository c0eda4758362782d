/*
 * Wraps a native AECDbSpaceBoundary, an AECDbGeo subclass, so managed code can create it, cast to
 * it, and read and write it through DWG and DXF filers. It also gets and sets the space graph, the
 * contained-spaces flag and the interior and exterior materials. Every member forwards to a
 * CyneNix call with the stored native pointer and then rethrows any pending native exception.
 * Returned wrapper objects follow one ownership rule, chosen by whether a memory transaction is
 * current, and material ids come back as OdDbObjectId wrappers built with the owning flag false.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbSpaceBoundary : AECDbGeo {
  /// <summary>
  /// Raw native pointer passed to every CyneNix call here; Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbSpaceBoundary(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbSpaceBoundary_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbSpaceBoundary obj) {
    // Null becomes a zero handle, so a missing wrapper reaches native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDbSpaceBoundary() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero ) {
      if (swigCMemOwn) {
        // Only the owning wrapper deletes. The second test under the lock, and clearing the flag
        // before the delete, ensure the native object is deleted at most once, even if Dispose
        // runs twice or from two threads.
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDbSpaceBoundary(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Dispose is also the finalizer's body, so suppressing finalization here keeps it from running
    // a second time.
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDbSpaceBoundary cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceBoundary_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbSpaceBoundary obj = null;
    // Inside a transaction, the transaction receives the owning wrapper and the caller a
    // non-owning one; with no transaction, the caller's wrapper owns the native object.
    if (mt != null) {
      mt.AddObject((AECDbSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDbSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECDbSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Class descriptors are wrapped with the owning flag false, so the caller does not own them.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbSpaceBoundary_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbSpaceBoundary_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbSpaceBoundary_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbSpaceBoundary createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceBoundary_createObject();
    AECDbSpaceBoundary obj = null;
    if (mt != null) {
      mt.AddObject((AECDbSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDbSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECDbSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    // The type code comes straight from native code as an unsigned 16-bit value.
    ushort ret = CyneNix.AECDbSpaceBoundary_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbSpaceBoundary_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native status comes back as an int and is cast to OdResult, so a failed read is reported
    // by value unless a pending exception is thrown first.
    int ret = CyneNix.AECDbSpaceBoundary_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    // Writing reports no status; failures show up only as a pending exception rethrown below.
    CyneNix.AECDbSpaceBoundary_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // DXF reading mirrors dwgInFieldsEx: an int status is cast to OdResult.
    int ret = CyneNix.AECDbSpaceBoundary_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbSpaceBoundary_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECSpaceGraph GetSpaceGraph() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The graph wrapper gets the same transaction-based ownership as the object returned by
    // createObject.
    IntPtr ret = CyneNix.AECDbSpaceBoundary_GetSpaceGraph(swigCPtr);
    AECSpaceGraph obj = null;
    if (mt != null) {
      mt.AddObject((AECSpaceGraph)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECSpaceGraph)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECSpaceGraph)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public bool IsManageContainedSpaces() {
    bool ret = CyneNix.AECDbSpaceBoundary_IsManageContainedSpaces(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsManageContainedSpaces(bool bManage) {
    CyneNix.AECDbSpaceBoundary_SetIsManageContainedSpaces(swigCPtr, bManage);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetInteriorMaterial() {
    // The returned id is wrapped with the owning flag false, as is the exterior material id below.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbSpaceBoundary_GetInteriorMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetInteriorMaterial(Teigha.TD.OdDbObjectId id) {
    // The id is passed by its handle only; no wrapper is created or stored here.
    CyneNix.AECDbSpaceBoundary_SetInteriorMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetExteriorMaterial() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbSpaceBoundary_GetExteriorMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetExteriorMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECDbSpaceBoundary_SetExteriorMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}
}
