/*
 * Wraps a native filler-opening object for managed code. Each method passes the stored pointer to
 * a CyneNix entry point and then rethrows any exception the native side left pending. Instances
 * come from the constructor with a raw pointer, or from cast and createObject. When a
 * MemoryTransaction is current, cast and createObject hand ownership to it. Dispose, also reached
 * from the finalizer, deletes the native object only while this wrapper owns it, then chains to
 * AECDrawOpeningBase.
 */
namespace Teigha.Arc { 
using global::System;
using global::System.Runtime.InteropServices;

using Teigha.Core;

public partial class AECDrawOpenFiller : AECDrawOpeningBase {
  /// <summary>
  /// Pointer typed for this class; the base keeps its own copy, converted by the upcast entry
  /// point.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose here will call delete_AECDrawOpenFiller.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawOpenFiller(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawOpenFiller_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawOpenFiller obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawOpenFiller() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again inside the lock, so two threads disposing the same wrapper at once
          // delete the native object at most once.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawOpenFiller(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes any later Dispose call skip straight to the base.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDrawOpenFiller cast(OdRxObject pObj) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawOpenFiller_cast(OdRxObject.getCPtr(pObj));
    AECDrawOpenFiller ret = null;
    if (mtr != null) {
      // With a transaction open, two wrappers share cPtr. The owning one goes to the transaction
      // and the non-owning one is returned, so disposing the result does not call delete here.
      mtr.AddObject((AECDrawOpenFiller)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawOpenFiller)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDrawOpenFiller)Helpers.odrxCreateObjectInternal(cPtr, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternal(CyneNix.AECDrawOpenFiller_desc(), false);      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternal(CyneNix.AECDrawOpenFiller_isA(swigCPtr), false);      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawOpenFiller_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawOpenFiller createObject() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawOpenFiller_createObject();
    AECDrawOpenFiller ret = null;
    if (mtr != null) {
      mtr.AddObject((AECDrawOpenFiller)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawOpenFiller)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDrawOpenFiller)Helpers.odrxCreateObjectInternal(cPtr, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native object to refresh its fields; a native error comes back as the pending
  /// exception thrown below.
  /// </summary>
  public override void UpdateFields() {
    CyneNix.AECDrawOpenFiller_UpdateFields(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}
}
