/*
 * Managed wrapper around a native AECDrawMaskBlockRef whose members forward to CyneNix. Each call
 * is followed by a check that turns a pending native error into a thrown exception. Creation
 * through createObject or cast registers an owning wrapper with the current MemoryTransaction when
 * there is one. In that case the caller receives a non-owning wrapper; otherwise the caller's
 * wrapper owns the object. Dispose deletes the native object at most once and then zeroes the
 * pointer.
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
public class AECDrawMaskBlockRef : AECDrawCache {
  /// <summary>
  /// Pointer to the native object as this type. The base class holds the
  /// AECDrawMaskBlockRef_SWIGUpcast result instead.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDrawMaskBlockRef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawMaskBlockRef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawMaskBlockRef obj) {
    // Returns the zero handle for null, so no dereference of obj happens.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawMaskBlockRef() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the native delete, so a second Dispose entering
            // afterwards finds nothing left to delete.
            swigCMemOwn = false;
            CyneNix.delete_AECDrawMaskBlockRef(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public new static AECDrawMaskBlockRef cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawMaskBlockRef_cast(OdRxObject.getCPtr(pObj));
    AECDrawMaskBlockRef ret = null;
    if (mt != null) {
      mt.AddObject(((AECDrawMaskBlockRef)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawMaskBlockRef)Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = ((AECDrawMaskBlockRef)Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdRxClass desc() {
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawMaskBlockRef_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawMaskBlockRef_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The protocol object returned by the native query is wrapped with ownership false, so this
    // wrapper does not own it.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawMaskBlockRef_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawMaskBlockRef createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawMaskBlockRef_createObject();
    AECDrawMaskBlockRef ret = null;
    if (mt != null) {
      mt.AddObject(((AECDrawMaskBlockRef)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawMaskBlockRef)Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = ((AECDrawMaskBlockRef)Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
    // Returns nothing. The only managed-side outcome is the exception thrown if the native draw
    // left one pending.
    CyneNix.AECDrawMaskBlockRef_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
