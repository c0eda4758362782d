/*
 * Extends AECArchBaseDatabase with its own native object created from an OdDbDatabase, its own
 * Init, and a separate settings id. Construction and the settings getter follow the same ownership
 * rules as the base class. Dispose deletes this level's native object when owned, then lets the
 * base class dispose the upcast pointer it was given.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECArchDACHBaseDatabase : AECArchBaseDatabase {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECArchDACHBaseDatabase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECArchDACHBaseDatabase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public new static System.Runtime.InteropServices.HandleRef getCPtr(AECArchDACHBaseDatabase obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Runs only while owned, with the flag cleared beforehand, so repeated disposal cannot
          // delete twice.
          CyneNix.delete_AECArchDACHBaseDatabase(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The object is wrapped with ownership by the chained constructor before the pending check, so a
  /// creation failure throws after the pointer is already stored.
  /// </summary>
  public AECArchDACHBaseDatabase(global::Teigha.TD.OdDbDatabase pDb) : this(CyneNix.new_AECArchDACHBaseDatabase(global::Teigha.TD.OdDbDatabase.getCPtr(pDb)), true) {
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared with new rather than override. Calling Init through an AECArchBaseDatabase reference
  /// runs the base version and its CyneNix entry point, not this one.
  /// </summary>
  public new void Init() {
    CyneNix.AECArchDACHBaseDatabase_Init(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses a different CyneNix entry point from the inherited GetAECArchBaseSettings, which this
  /// type still exposes. Both apply the same transaction ownership split to the returned id.
  /// </summary>
  public global::Teigha.TD.OdDbObjectId GetAECArchDACHBaseSettings() {
    global::Teigha.Core.MemoryTransaction memoryTransaction_r = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECArchDACHBaseDatabase_GetAECArchDACHBaseSettings(swigCPtr);
    global::Teigha.TD.OdDbObjectId ret = null;
    if(memoryTransaction_r != null) {
      memoryTransaction_r.AddObject(ret = new global::Teigha.TD.OdDbObjectId(cPtr, true));
      ret=new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
