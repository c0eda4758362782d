/*
 * Wraps a native object relationship graph that is also a database reactor. It lets callers get,
 * append and remove graph nodes by object id, read and set its locked and old-version flags, and
 * feed database transaction events to it. The constructor hands an upcast pointer to the reactor
 * base and keeps its own pointer for the graph calls. Dispose deletes the graph through that
 * pointer and then lets the base dispose. Methods that return native objects register them with
 * the memory manager's current transaction when one exists.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

/// <summary>
/// The class keeps two views of one native object: swigCPtr for graph calls and the upcast pointer
/// held by the reactor base.
/// </summary>
public class AECObjRelGraph : Teigha.TD.OdDbDatabaseReactor {
  /// <summary>
  /// Pointer used for every graph-specific native call. It is distinct from the upcast pointer
  /// given to the base constructor.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that serialises the native delete between the finalizer and an explicit
  /// Dispose.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn is passed to the base, so swigCMemOwn is the inherited flag that this class's
  /// Dispose reads and clears.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECObjRelGraph(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECObjRelGraph_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECObjRelGraph obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer routes through Dispose, which ends in base.Dispose, so both layers get the same
  /// cleanup path.
  /// </summary>
  ~AECObjRelGraph() {
    Dispose();
  }

  /// <summary>
  /// Deletes the graph through its own pointer, clears ownership, zeroes swigCPtr, and then calls
  /// base.Dispose. When base.Dispose runs, swigCMemOwn is already false.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again inside the lock because a concurrent Dispose may have already deleted
          // the object.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the delete so a re-entrant or repeated Dispose cannot
            // delete the same native object again.
            swigCMemOwn = false;
            CyneNix.delete_AECObjRelGraph(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Converts a general object to a graph wrapper through a native cast. With a transaction open,
  /// the transaction holds an owning wrapper and the caller gets a non-owning one; otherwise the
  /// caller owns the result.
  /// </summary>
  public static AECObjRelGraph cast(Teigha.Core.OdRxObject pObj) {
    var __mgdTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECObjRelGraph_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECObjRelGraph ret = null;
    if (__mgdTr != null)
    { 
    __mgdTr.AddObject((AECObjRelGraph)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true)); 
    ret = (AECObjRelGraph)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else
    {
    ret = (AECObjRelGraph)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Class descriptors are wrapped as non-owning and are not registered with a transaction, so
  /// disposing them never deletes the native descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECObjRelGraph_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECObjRelGraph_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without ownership, so the caller must not rely on disposing it to free
  /// the native object.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECObjRelGraph_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native graph under the same ownership rule as cast. Without a transaction, the
  /// caller must dispose it.
  /// </summary>
  public static AECObjRelGraph createObject() {
    var __mgdTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECObjRelGraph_createObject();
    AECObjRelGraph ret = null;
    if (__mgdTr != null)
    { 
    __mgdTr.AddObject((AECObjRelGraph)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true)); 
    ret = (AECObjRelGraph)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else
    {
    ret = (AECObjRelGraph)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a node for the given object id. AppendNode takes the same id argument and wraps its
  /// result the same way.
  /// </summary>
  public AECObjRelGraphNode GetNode(Teigha.TD.OdDbObjectId id) {
    var __mgdTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECObjRelGraph_GetNode(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    AECObjRelGraphNode ret = null;
    if (__mgdTr != null)
    { 
    __mgdTr.AddObject((AECObjRelGraphNode)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true)); 
    ret = (AECObjRelGraphNode)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else
    {
    ret = (AECObjRelGraphNode)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECObjRelGraphNode AppendNode(Teigha.TD.OdDbObjectId id) {
    var __mgdTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECObjRelGraph_AppendNode(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    AECObjRelGraphNode ret = null;
    if (__mgdTr != null)
    { 
    __mgdTr.AddObject((AECObjRelGraphNode)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true)); 
    ret = (AECObjRelGraphNode)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else
    {
    ret = (AECObjRelGraphNode)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes by object id and returns nothing, so a failure shows only as a thrown pending
  /// exception.
  /// </summary>
  public void RemoveNode(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECObjRelGraph_RemoveNode(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// IsLocked and SetIsLocked read and write the same native flag. SetIsOldVersion and IsOldVersion
  /// form the same kind of pair below.
  /// </summary>
  public bool IsLocked() {
    bool ret = CyneNix.AECObjRelGraph_IsLocked(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsLocked(bool bLocked) {
    CyneNix.AECObjRelGraph_SetIsLocked(swigCPtr, bLocked);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// There is no setter here, so this state comes from the native side rather than from this
  /// wrapper.
  /// </summary>
  public bool IsInTransaction() {
    bool ret = CyneNix.AECObjRelGraph_IsInTransaction(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enhanced graph is wrapped under the transaction-or-caller ownership rule, like nodes.
  /// </summary>
  public AECObjRelGraphEnhanced GetEnhancedGraph() {
    var __mgdTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECObjRelGraph_GetEnhancedGraph(swigCPtr);
    AECObjRelGraphEnhanced ret = null;
    if (__mgdTr != null)
    { 
    __mgdTr.AddObject((AECObjRelGraphEnhanced)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true)); 
    ret = (AECObjRelGraphEnhanced)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else
    {
    ret = (AECObjRelGraphEnhanced)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsOldVersion() {
    bool ret = CyneNix.AECObjRelGraph_IsOldVersion(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOldVersion(bool bOld) {
    CyneNix.AECObjRelGraph_SetIsOldVersion(swigCPtr, bOld);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the database and the bRealTransaction flag straight to the native graph, which handles
  /// the events itself.
  /// </summary>
  public void ProcessTransactionEvents(Teigha.TD.OdDbDatabase pDb, bool bRealTransaction) {
    CyneNix.AECObjRelGraph_ProcessTransactionEvents(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb), bRealTransaction);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Marks the object with the given id through one native call and returns nothing.
  /// </summary>
  public void touch(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECObjRelGraph_touch(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
