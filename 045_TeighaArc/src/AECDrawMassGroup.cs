/*
 * Exposes a native AECDrawMassGroup to managed code. Every member forwards the stored pointer to
 * CyneNix and rethrows any pending native exception afterward. createObject and cast hand the
 * owning wrapper to the current MemoryTransaction when one is active and return a non-owning
 * wrapper. With no transaction, they return an owning wrapper. Besides drawing through
 * DispPropsDraw, the class overrides UpdateModelCache. Dispose, called directly or by the
 * finalizer, frees the native object only while swigCMemOwn is set.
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
public class AECDrawMassGroup : AECDrawCache {
  /// <summary>
  /// Native pointer for this type, kept apart from the base class pointer, which comes from
  /// AECDrawMassGroup_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDrawMassGroup(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawMassGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawMassGroup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawMassGroup() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // The lock with the repeated test keeps a finalizer and an explicit Dispose from both
        // reaching delete_AECDrawMassGroup.
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawMassGroup(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public new static AECDrawMassGroup cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawMassGroup_cast(OdRxObject.getCPtr(pObj));
    AECDrawMassGroup ret = null;
    // Without a transaction the single wrapper created with true owns the result, and disposing it
    // deletes the native object.
    if (mt != null) {
      mt.AddObject(((AECDrawMassGroup)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawMassGroup)Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = ((AECDrawMassGroup)Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdRxClass desc() {
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawMassGroup_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawMassGroup_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The queried object is wrapped with ownership false, so disposing it does not delete the
    // native object.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawMassGroup_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawMassGroup createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawMassGroup_createObject();
    AECDrawMassGroup ret = null;
    if (mt != null) {
      mt.AddObject(((AECDrawMassGroup)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawMassGroup)Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = ((AECDrawMassGroup)Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
    // The representation and property ids are passed as handles of their wrappers; pGi is passed
    // the same way through AECGiDraw.getCPtr.
    CyneNix.AECDrawMassGroup_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateModelCache() {
    // Rebuilds the cache on the native side; nothing is returned, and only a pending native error
    // reaches the caller.
    CyneNix.AECDrawMassGroup_UpdateModelCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
