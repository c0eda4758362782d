/*
 * Wraps a native database-level object created from an OdDbDatabase, and exposes an Init step and
 * the object id of its settings. The public constructor creates the native object and owns it.
 * GetAECArchBaseSettings returns an OdDbObjectId wrapper following the same transaction rule of an
 * owning copy plus a non-owning copy. Each call rethrows any exception CyneNix has left pending.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECArchBaseDatabase : AECBaseDatabase {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECArchBaseDatabase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECArchBaseDatabase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public new static System.Runtime.InteropServices.HandleRef getCPtr(AECArchBaseDatabase obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Runs only while this wrapper owns the native object. Ownership is cleared first, so a
          // second Dispose cannot repeat the delete.
          CyneNix.delete_AECArchBaseDatabase(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The chained this(...) call wraps the new pointer with ownership before the pending check runs.
  /// If creation failed, the exception leaves a constructor whose object already holds the returned
  /// pointer.
  /// </summary>
  public AECArchBaseDatabase(global::Teigha.TD.OdDbDatabase dDb) : this(CyneNix.new_AECArchBaseDatabase(global::Teigha.TD.OdDbDatabase.getCPtr(dDb)), true) {
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Init() {
    CyneNix.AECArchBaseDatabase_Init(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// With a current transaction, the owning OdDbObjectId goes to the transaction and the caller
  /// gets a non-owning one over the same pointer. Without one, the caller's id owns it.
  /// </summary>
  public global::Teigha.TD.OdDbObjectId GetAECArchBaseSettings() {
    global::Teigha.Core.MemoryTransaction memoryTransaction_r = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECArchBaseDatabase_GetAECArchBaseSettings(swigCPtr);
    global::Teigha.TD.OdDbObjectId ret = null;
    if(memoryTransaction_r != null) {
      memoryTransaction_r.AddObject(ret = new global::Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
