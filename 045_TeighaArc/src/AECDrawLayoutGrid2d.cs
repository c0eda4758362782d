/*
 * Wraps a native AECDrawLayoutGrid2d object for managed code. Each member passes the held native
 * pointer to CyneNix and then throws any exception the native call left pending. Instances come
 * from createObject or cast, which build wrappers through Helpers.odrxCreateObjectInternal. When a
 * MemoryTransaction is current, that transaction holds the owning wrapper instead of the caller.
 * Ownership is tracked by the swigCMemOwn flag. Dispose, also reached from the finalizer, deletes
 * the native object only while this wrapper owns it, then zeroes the pointer and continues into
 * AECDrawCache.Dispose.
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
public class AECDrawLayoutGrid2d : AECDrawCache {
  /// <summary>
  /// Native pointer for this exact type. The base class instead receives the pointer returned by
  /// AECDrawLayoutGrid2d_SWIGUpcast, so the two values need not match.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDrawLayoutGrid2d(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawLayoutGrid2d_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawLayoutGrid2d obj) {
    // A null wrapper maps to a zero handle, so callers passing null get IntPtr.Zero here instead
    // of an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawLayoutGrid2d() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // Checked again under the lock so that two threads racing into Dispose delete the native
          // object only once.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawLayoutGrid2d(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public new static AECDrawLayoutGrid2d cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawLayoutGrid2d_cast(OdRxObject.getCPtr(pObj));
    AECDrawLayoutGrid2d ret = null;
    // With an active transaction, the transaction gets an owning wrapper and the caller gets a
    // non-owning one over the same pointer. Disposing the returned object therefore does not free
    // the native object.
    if (mt != null) {
      mt.AddObject(((AECDrawLayoutGrid2d)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawLayoutGrid2d)Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = ((AECDrawLayoutGrid2d)Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdRxClass desc() {
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawLayoutGrid2d_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawLayoutGrid2d_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawLayoutGrid2d_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawLayoutGrid2d createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawLayoutGrid2d_createObject();
    AECDrawLayoutGrid2d ret = null;
    if (mt != null) {
      mt.AddObject(((AECDrawLayoutGrid2d)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawLayoutGrid2d)Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = ((AECDrawLayoutGrid2d)Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
    CyneNix.AECDrawLayoutGrid2d_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
