/*
 * Wraps a native relation-graph object behind the CyneNix interop entry points. Each instance
 * method passes the stored native handle and the handles of its arguments to the matching native
 * function, then rethrows any exception the native side left pending. Instances come from
 * createObject or cast, which decide who owns the native object depending on whether a
 * MemoryTransaction is current. setGraph hands over an AECObjRelGraph; the append, modify and
 * remove calls forward object ids for references, Br objects and Path objects; getReferences reads
 * back through a caller-supplied vector.
 */
namespace Teigha.Arc {
using global::System;
using global::System.Runtime.InteropServices;
using Teigha.Core;

public class AECObjRelGraphEnhanced : Teigha.Core.OdRxObject {
  /// <summary>
  /// Keeps the pointer exactly as received, separate from the upcast pointer given to the base;
  /// HandleRef keeps this wrapper reachable while a native call that uses it is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock for Dispose, so that two racing Dispose calls cannot both reach the native
  /// delete.
  /// </summary>
  private object locker = new object();
  /// <summary>
  /// The pointer goes through the upcast call before reaching the base, so the base stores an
  /// OdRxObject-typed pointer; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECObjRelGraphEnhanced(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECObjRelGraphEnhanced_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so null arguments reach native code as null pointers
  /// instead of raising a managed NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECObjRelGraphEnhanced obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  ~AECObjRelGraphEnhanced() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is checked again inside the lock and cleared before the native delete, so
  /// only the first caller deletes. The handle is zeroed even when not owned, so a second Dispose
  /// skips straight to SuppressFinalize and base.Dispose.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
          lock(locker) {
            if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECObjRelGraphEnhanced(swigCPtr);
            }
          }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// With a current transaction, two wrappers are built over the same smart pointer: an owning one
  /// registered with the transaction, which then controls release, and a non-owning one returned to
  /// the caller. Without a transaction, the returned wrapper owns the object.
  /// </summary>
  static public new AECObjRelGraphEnhanced cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction _mgdMemTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECObjRelGraphEnhanced_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECObjRelGraphEnhanced unmanaged = null;
    if (_mgdMemTr != null) {
      _mgdMemTr.AddObject(((AECObjRelGraphEnhanced)Helpers.odrxCreateObjectInternal(smartPtr, true)));
      unmanaged = ((AECObjRelGraphEnhanced)Helpers.odrxCreateObjectInternal(smartPtr, false));
    } else {
      unmanaged = ((global::Teigha.Arc.AECObjRelGraphEnhanced)Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtr, true));
    }
    // The pending-exception check runs only after the wrappers exist, so on failure the
    // transaction may already hold an owning wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return unmanaged;

  }

  /// <summary>
  /// The class descriptor wrapper is built without ownership, so disposing it does not delete the
  /// native descriptor.
  /// </summary>
  static public new Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret = ((global::Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECObjRelGraphEnhanced_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = ((global::Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECObjRelGraphEnhanced_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result wrapper is built without ownership, like isA and desc.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = (Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECObjRelGraphEnhanced_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  static public AECObjRelGraphEnhanced createObject() {
    MemoryTransaction _mgdMemTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECObjRelGraphEnhanced_createObject();
    AECObjRelGraphEnhanced unmanaged = null;
    if (_mgdMemTr != null) {
      _mgdMemTr.AddObject(((AECObjRelGraphEnhanced)Helpers.odrxCreateObjectInternal(smartPtr, true)));
      unmanaged = ((AECObjRelGraphEnhanced)Helpers.odrxCreateObjectInternal(smartPtr, false));
    } else {
      unmanaged = ((global::Teigha.Arc.AECObjRelGraphEnhanced)Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return unmanaged;

  }

  /// <summary>
  /// Only the graph's handle crosses over; a null pGraph is sent as a null pointer through getCPtr.
  /// </summary>
  public void setGraph(AECObjRelGraph pGraph) {
    CyneNix.AECObjRelGraphEnhanced_setGraph(swigCPtr, AECObjRelGraph.getCPtr(pGraph));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both arguments are passed by handle; rRef is an opaque SWIG type that offers no managed access
  /// to its fields.
  /// </summary>
  public void appendReference(Teigha.TD.OdDbObjectId idObject, SWIGTYPE_p_AECSmartReference rRef) {
    CyneNix.AECObjRelGraphEnhanced_appendReference(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject), SWIGTYPE_p_AECSmartReference.getCPtr(rRef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// aRefs is an opaque vector handle passed straight through, so it is filled or read only through
  /// other native-backed calls.
  /// </summary>
  public void replaceReferences(Teigha.TD.OdDbObjectId idObject, SWIGTYPE_p_std__vectorT_AECSmartReference_t aRefs) {
    CyneNix.AECObjRelGraphEnhanced_replaceReferences(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject), SWIGTYPE_p_std__vectorT_AECSmartReference_t.getCPtr(aRefs));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void removeObject(Teigha.TD.OdDbObjectId idObject) {
    CyneNix.AECObjRelGraphEnhanced_removeObject(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void appendBr(Teigha.TD.OdDbObjectId idBr) {
    CyneNix.AECObjRelGraphEnhanced_appendBr(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idBr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void modifyBr(Teigha.TD.OdDbObjectId idBr) {
    CyneNix.AECObjRelGraphEnhanced_modifyBr(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idBr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void removeBr(Teigha.TD.OdDbObjectId idBr) {
    CyneNix.AECObjRelGraphEnhanced_removeBr(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idBr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void appendPath(Teigha.TD.OdDbObjectId idPath) {
    CyneNix.AECObjRelGraphEnhanced_appendPath(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void modifyPath(Teigha.TD.OdDbObjectId idPath) {
    CyneNix.AECObjRelGraphEnhanced_modifyPath(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void removePath(Teigha.TD.OdDbObjectId idPath) {
    CyneNix.AECObjRelGraphEnhanced_removePath(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Nothing is returned, so rResult, passed by handle to the native call, is the only channel for
  /// the references.
  /// </summary>
  public void getReferences(Teigha.TD.OdDbObjectId idObject, SWIGTYPE_p_std__vectorT_AECSmartReference_t rResult) {
    CyneNix.AECObjRelGraphEnhanced_getReferences(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject), SWIGTYPE_p_std__vectorT_AECSmartReference_t.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}
}
