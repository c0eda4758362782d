/*
 * Wraps a native AEC database object built over an OdDbDatabase. It gives access to the id of the
 * base settings object, to layers looked up by a string key, and to deviation parameters. As the
 * root of its wrapper chain, it holds the ownership flag itself and implements IDisposable with a
 * finalizer, so an owned native object is deleted by Dispose or, if never disposed, by the
 * finalizer. Methods returning OdDbObjectId apply the memory-transaction ownership split, while
 * GetDeviation always returns an owning wrapper.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECBaseDatabase : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECBaseDatabase(IntPtr cPtr, bool cMemoryOwn) {
    // Ownership is recorded first, and Dispose deletes the native object only while this flag is
    // true.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECBaseDatabase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECBaseDatabase() {
    // The finalizer passes false, and the Dispose body does the same work for either value.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the handle is already zero, so finalization is suppressed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before delete_AECBaseDatabase ensures that a second Dispose or the
          // finalizer does not delete again.
          swigCMemOwn = false;
          CyneNix.delete_AECBaseDatabase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a new native object owned by this instance. The pending-exception check runs after the
  /// chained constructor has stored the handle, so the wrapper already owns the object when an
  /// error is thrown.
  /// </summary>
  public AECBaseDatabase(Teigha.TD.OdDbDatabase dDb) : this(CyneNix.new_AECBaseDatabase(Teigha.TD.OdDbDatabase.getCPtr(dDb)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Init() {
    CyneNix.AECBaseDatabase_Init(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetAECBaseSettings(bool bInitIfNotExists) {
    // bInitIfNotExists is passed through to native code. The returned id is wrapped with the
    // transaction split: an owning copy goes to the transaction and a non-owning one is returned,
    // or a single owning id when no transaction is current.
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECBaseDatabase_GetAECBaseSettings__SWIG_0(swigCPtr, bInitIfNotExists);
    Teigha.TD.OdDbObjectId rtValue = null;
    if (txn != null) {
      txn.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      rtValue = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      rtValue = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtValue;
  }

  public Teigha.TD.OdDbObjectId GetAECBaseSettings() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The parameterless overload calls its own native entry point rather than forwarding a default
    // argument.
    IntPtr ret = CyneNix.AECBaseDatabase_GetAECBaseSettings__SWIG_1(swigCPtr);
    Teigha.TD.OdDbObjectId rtValue = null;
    if (txn != null) {
      txn.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      rtValue = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      rtValue = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtValue;
  }

  public Teigha.TD.OdDbObjectId SetAECBaseSettings(Teigha.TD.OdDbObjectId id) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A null id reaches native code as a zero pointer through getCPtr, and the returned id is
    // wrapped like the getters' results.
    IntPtr ret = CyneNix.AECBaseDatabase_SetAECBaseSettings(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    Teigha.TD.OdDbObjectId rtValue = null;
    if (txn != null) {
      txn.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      rtValue = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      rtValue = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtValue;
  }

  public Teigha.TD.OdDbObjectId GetLayerByKey(string strKey) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // strKey is passed to native code unchanged, and the resulting id follows the same transaction
    // ownership rule.
    IntPtr ret = CyneNix.AECBaseDatabase_GetLayerByKey(swigCPtr, strKey);
    Teigha.TD.OdDbObjectId rtValue = null;
    if (txn != null) {
      txn.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      rtValue = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      rtValue = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtValue;
  }

  public Teigha.FacetModeler.DeviationParams GetDeviation() {
    // The DeviationParams wrapper always owns its native object, whatever transaction is current.
    Teigha.FacetModeler.DeviationParams ret = new Teigha.FacetModeler.DeviationParams(CyneNix.AECBaseDatabase_GetDeviation(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
