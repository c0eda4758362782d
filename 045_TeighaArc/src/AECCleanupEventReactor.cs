/*
 * Wraps a native cleanup event reactor so that managed code can create it, cast to it and forward
 * database and object events to its native implementation. Each wrapper holds a handle to the
 * native object and shares the ownership flag swigCMemOwn with AECEvReactor. Dispose, or the
 * finalizer, deletes the native object only when that flag is set. Factory methods choose
 * ownership from the current memory transaction. After each native call, any exception the native
 * side left pending is rethrown.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECCleanupEventReactor : AECEvReactor {
  /// <summary>
  /// Handle to this class's own native pointer, kept apart from the upcast pointer given to the
  /// base; it is zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECCleanupEventReactor(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCleanupEventReactor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECCleanupEventReactor obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCleanupEventReactor() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // The check is repeated inside the lock so that, when two threads dispose the same
          // instance at once, only one reaches the delete. Clearing swigCMemOwn first keeps a
          // later Dispose or the finalizer from deleting again.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCleanupEventReactor(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is cleared even for wrappers that do not own the object, so later calls through
      // this instance pass a null pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // swigCMemOwn is the inherited field, so it is already false when base.Dispose runs.
    base.Dispose();
  }

  public static AECCleanupEventReactor cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECCleanupEventReactor_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECCleanupEventReactor ret = null;
    // With a current transaction, an owning wrapper is handed to tr and a second, non-owning
    // wrapper of the same cPtr is returned, so disposing the returned wrapper only clears its
    // handle. Without a transaction the caller gets the owning wrapper and is responsible for
    // disposing it.
    if(tr != null)
    {
      tr.AddObject(((AECCleanupEventReactor)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = (AECCleanupEventReactor)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECCleanupEventReactor)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    // This check runs after the wrappers exist, so a native failure surfaces here as a managed
    // exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the result never deletes
    // the descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCleanupEventReactor_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCleanupEventReactor_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The queried object is also wrapped without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCleanupEventReactor_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCleanupEventReactor createObject() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECCleanupEventReactor_createObject();
    AECCleanupEventReactor ret = null;
    // Uses the same ownership split as cast: tr keeps the owning wrapper and the caller gets a
    // non-owning one.
    if(tr != null)
    {
      tr.AddObject(((AECCleanupEventReactor)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = (AECCleanupEventReactor)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECCleanupEventReactor)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each event override forwards its arguments to the native reactor; through getCPtr, a null
  /// database or object reaches it as a null pointer.
  /// </summary>
  public override void DatabaseAppended(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECCleanupEventReactor_DatabaseAppended(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void DatabaseLoaded(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECCleanupEventReactor_DatabaseLoaded(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void DatabaseRemoved(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECCleanupEventReactor_DatabaseRemoved(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void ObjectAppended(Teigha.TD.OdDbDatabase pDb, Teigha.TD.OdDbObject pDbObj) {
    CyneNix.AECCleanupEventReactor_ObjectAppended(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb), Teigha.TD.OdDbObject.getCPtr(pDbObj));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void ObjectModified(Teigha.TD.OdDbDatabase pDb, Teigha.TD.OdDbObject pDbObj, bool bOnlyGraphics) {
    CyneNix.AECCleanupEventReactor_ObjectModified(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb), Teigha.TD.OdDbObject.getCPtr(pDbObj), bOnlyGraphics);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void ObjectRemoved(Teigha.TD.OdDbDatabase pDb, Teigha.TD.OdDbObject pDbObj) {
    CyneNix.AECCleanupEventReactor_ObjectRemoved(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb), Teigha.TD.OdDbObject.getCPtr(pDbObj));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void TransactionProcessingStarted(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECCleanupEventReactor_TransactionProcessingStarted(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void TransactionProcessingFinished(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECCleanupEventReactor_TransactionProcessingFinished(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_AECWallDrawing__CleanupGroupManager getCleanupGroupManager(Teigha.TD.OdDbDatabase pDb, bool bCreate) {
    IntPtr cPtr = CyneNix.AECCleanupEventReactor_getCleanupGroupManager__SWIG_0(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb), bCreate);
    // A zero pointer becomes null. Otherwise the wrapper is created without ownership, so
    // disposing it leaves the native manager alive. bCreate is passed through unchanged.
    SWIGTYPE_p_AECWallDrawing__CleanupGroupManager ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_AECWallDrawing__CleanupGroupManager(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_AECWallDrawing__CleanupGroupManager getCleanupGroupManager(Teigha.TD.OdDbDatabase pDb) {
    // Calls a separate native entry point that takes no bCreate value and applies the same null
    // and ownership handling.
    IntPtr cPtr = CyneNix.AECCleanupEventReactor_getCleanupGroupManager__SWIG_1(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    SWIGTYPE_p_AECWallDrawing__CleanupGroupManager ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_AECWallDrawing__CleanupGroupManager(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
