/*
 * Wraps a native AECDbIdFiler object, reached through CyneNix calls, in a managed class that fits
 * into the AECDbDwgFiler hierarchy. The constructor gives the base class the upcast pointer and
 * keeps the raw one for itself. Dispose frees the native object only while this wrapper owns it,
 * and cast and createObject choose ownership by whether a memory transaction is current. Each
 * native call is followed by rethrowing any pending native exception.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbIdFiler : AECDbDwgFiler {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbIdFiler(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbIdFiler_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbIdFiler obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDbIdFiler() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero ) {
      if (swigCMemOwn) {
        // The outer test skips the lock when nothing is owned. The recheck inside lets only one
        // thread delete, and clearing the flag first stops a repeated Dispose from deleting twice.
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDbIdFiler(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDbIdFiler cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbIdFiler_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbIdFiler obj = null;
    // In a transaction, two wrappers share the pointer: the one made with the owning flag true
    // goes to the transaction, and the caller gets one made with false. Without a transaction the
    // returned wrapper owns the object, so its Dispose deletes it.
    if (mt != null) {
      mt.AddObject((AECDbIdFiler)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDbIdFiler)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECDbIdFiler)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped with the owning flag false, so the caller does not own it; isA and
    // queryX below do the same.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbIdFiler_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbIdFiler_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbIdFiler_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbIdFiler createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbIdFiler_createObject();
    AECDbIdFiler obj = null;
    if (mt != null) {
      mt.AddObject((AECDbIdFiler)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDbIdFiler)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECDbIdFiler)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
}
}
