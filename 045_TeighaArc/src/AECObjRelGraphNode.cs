/*
 * Wraps one native node of the relation graph, holding an object id, arrays of forward and back
 * relations, and a firing flag. All state stays on the native side; every getter and setter is a
 * call into CyneNix followed by a rethrow of any pending native exception. Creation, casting and
 * disposal follow the same ownership scheme as the other wrappers: the owner is either a current
 * MemoryTransaction or the returned wrapper.
 */
namespace Teigha.Arc {
using global::System;
using global::System.Runtime.InteropServices;
using Teigha.Core;

public class AECObjRelGraphNode : Teigha.Core.OdRxObject {
  private HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// The base receives the upcast pointer, while swigCPtr keeps the node-typed pointer that the
  /// node-specific calls below need.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECObjRelGraphNode(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECObjRelGraphNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECObjRelGraphNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  ~AECObjRelGraphNode() {
    Dispose();
  }

  /// <summary>
  /// Under the lock the flag is cleared before the delete, so a later call, including the
  /// finalizer, cannot delete twice.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
          lock(locker) {
            if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECObjRelGraphNode(swigCPtr);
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
  /// If no transaction is current, the caller's wrapper owns the result and must be disposed to
  /// free it; otherwise the transaction's wrapper does the freeing.
  /// </summary>
  static public new AECObjRelGraphNode cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction _mgdMemTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECObjRelGraphNode_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECObjRelGraphNode unmanaged = null;
    if (_mgdMemTr != null) {
      _mgdMemTr.AddObject(((AECObjRelGraphNode)Helpers.odrxCreateObjectInternal(smartPtr, true)));
      unmanaged = ((AECObjRelGraphNode)Helpers.odrxCreateObjectInternal(smartPtr, false));
    } else {
      unmanaged = ((global::Teigha.Arc.AECObjRelGraphNode)Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return unmanaged;

  }

  static public new Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret = ((global::Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECObjRelGraphNode_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = ((global::Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECObjRelGraphNode_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = (Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECObjRelGraphNode_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same ownership split as cast, applied to a freshly created native node.
  /// </summary>
  static public AECObjRelGraphNode createObject() {
    MemoryTransaction _mgdMemTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECObjRelGraphNode_createObject();
    AECObjRelGraphNode unmanaged = null;
    if (_mgdMemTr != null) {
      _mgdMemTr.AddObject(((AECObjRelGraphNode)Helpers.odrxCreateObjectInternal(smartPtr, true)));
      unmanaged = ((AECObjRelGraphNode)Helpers.odrxCreateObjectInternal(smartPtr, false));
    } else {
      unmanaged = ((global::Teigha.Arc.AECObjRelGraphNode)Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return unmanaged;

  }

  /// <summary>
  /// The id wrapper is built with ownership false, so disposing it does not free the native id it
  /// points at.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetObjectId() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECObjRelGraphNode_GetObjectId(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetObjectId(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECObjRelGraphNode_SetObjectId(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The array wrapper is built with ownership false, so disposing it releases nothing on the
  /// native side.
  /// </summary>
  public SWIGTYPE_p_OdArrayT_AECEv__Rel_t GetBackRels() {
    SWIGTYPE_p_OdArrayT_AECEv__Rel_t ret = new SWIGTYPE_p_OdArrayT_AECEv__Rel_t(CyneNix.AECObjRelGraphNode_GetBackRels__SWIG_0(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_OdArrayT_AECEv__Rel_t GetForwardRels() {
    SWIGTYPE_p_OdArrayT_AECEv__Rel_t ret = new SWIGTYPE_p_OdArrayT_AECEv__Rel_t(CyneNix.AECObjRelGraphNode_GetForwardRels__SWIG_0(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The relation goes in as an opaque handle; forward and back relations are added through
  /// separate calls, each targeting its own side.
  /// </summary>
  public void AddForwardRelation(SWIGTYPE_p_AECEv__Rel sRel) {
    CyneNix.AECObjRelGraphNode_AddForwardRelation(swigCPtr, SWIGTYPE_p_AECEv__Rel.getCPtr(sRel));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AddBackRelation(SWIGTYPE_p_AECEv__Rel sRel) {
    CyneNix.AECObjRelGraphNode_AddBackRelation(swigCPtr, SWIGTYPE_p_AECEv__Rel.getCPtr(sRel));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removal is keyed by object id, not by a relation handle like the two Add methods.
  /// </summary>
  public void RemoveRelation(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECObjRelGraphNode_RemoveRelation(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No managed copy of the flag is kept, so each read crosses into native code and sees the latest
  /// value set by SetIsFiring or native code.
  /// </summary>
  public bool IsFiring() {
    bool ret = CyneNix.AECObjRelGraphNode_IsFiring(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsFiring(bool bIsFiring) {
    CyneNix.AECObjRelGraphNode_SetIsFiring(swigCPtr, bIsFiring);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}
}
