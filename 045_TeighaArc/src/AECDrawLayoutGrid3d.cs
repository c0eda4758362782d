/*
 * Gives managed code access to a native AECDrawLayoutGrid3d object through CyneNix calls. After
 * each call it checks SWIGPendingException and rethrows what the native side queued. createObject
 * and cast choose the owner of the new native object: the current MemoryTransaction if one exists,
 * otherwise the returned wrapper. Dispose frees the native object once, under a lock, only while
 * swigCMemOwn is set. It then clears the handle and hands over to AECDrawCache.Dispose.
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
public class AECDrawLayoutGrid3d : AECDrawCache {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDrawLayoutGrid3d(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawLayoutGrid3d_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawLayoutGrid3d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose. Because Dispose calls GC.SuppressFinalize, a wrapper that was
  /// disposed explicitly is not finalized again.
  /// </summary>
  ~AECDrawLayoutGrid3d() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawLayoutGrid3d(swigCPtr);
          }
        }
        // Cleared again outside the lock, which also covers the case where another thread already
        // performed the delete.
        swigCMemOwn = false;
      }
      // The handle is zeroed whether or not this wrapper owned the memory, so later calls through
      // this wrapper pass IntPtr.Zero.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public new static AECDrawLayoutGrid3d cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawLayoutGrid3d_cast(OdRxObject.getCPtr(pObj));
    AECDrawLayoutGrid3d ret = null;
    if (mt != null) {
      mt.AddObject(((AECDrawLayoutGrid3d)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawLayoutGrid3d)Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = ((AECDrawLayoutGrid3d)Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdRxClass desc() {
    // Needs no instance. The class descriptor is wrapped with ownership false, so this wrapper
    // does not take ownership of it.
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawLayoutGrid3d_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawLayoutGrid3d_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawLayoutGrid3d_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawLayoutGrid3d createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawLayoutGrid3d_createObject();
    AECDrawLayoutGrid3d ret = null;
    // Example: inside a transaction, one native pointer gets two wrappers. The one created with
    // true goes to mt, and the one returned has ownership false.
    if (mt != null) {
      mt.AddObject(((AECDrawLayoutGrid3d)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawLayoutGrid3d)Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = ((AECDrawLayoutGrid3d)Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
    CyneNix.AECDrawLayoutGrid3d_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
