/*
 * Wraps a native AECDrawMvBlockRef and routes each member to the matching CyneNix function. After
 * the call it rethrows any exception the native code queued. Wrappers come from createObject or
 * cast, and which wrapper owns the native object depends on whether a MemoryTransaction is
 * current. Dispose releases the object only when this wrapper owns it, guarded by a lock and a
 * second check. It then zeroes the handle, suppresses finalization and calls AECDrawCache.Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

/// <summary>
/// Every call forwards to CyneNix and rethrows any error the native side left pending.
/// </summary>
public class AECDrawMvBlockRef : AECDrawCache {
  /// <summary>
  /// The base class receives the AECDrawMvBlockRef_SWIGUpcast result, while this field keeps the
  /// pointer as passed in.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDrawMvBlockRef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawMvBlockRef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawMvBlockRef obj) {
    // Null maps to IntPtr.Zero, so passing a null wrapper into a native call does not throw here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawMvBlockRef() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The flag is cleared before deleting, so a later Dispose skips the native delete.
            swigCMemOwn = false;
            CyneNix.delete_AECDrawMvBlockRef(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public new static AECDrawMvBlockRef cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawMvBlockRef_cast(OdRxObject.getCPtr(pObj));
    AECDrawMvBlockRef ret = null;
    // Inside a transaction the transaction keeps the owning wrapper and the caller's copy has
    // ownership false, so the native object outlives a Dispose of the returned value.
    if (mt != null) {
      mt.AddObject(((AECDrawMvBlockRef)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawMvBlockRef)Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = ((AECDrawMvBlockRef)Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static lookup of the class descriptor; the result is wrapped with ownership false.
  /// </summary>
  public new static OdRxClass desc() {
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawMvBlockRef_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawMvBlockRef_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawMvBlockRef_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawMvBlockRef createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawMvBlockRef_createObject();
    AECDrawMvBlockRef ret = null;
    if (mt != null) {
      mt.AddObject(((AECDrawMvBlockRef)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawMvBlockRef)Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = ((AECDrawMvBlockRef)Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
    // The draw runs natively; afterward a pending native error, if any, is thrown to the caller.
    CyneNix.AECDrawMvBlockRef_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
