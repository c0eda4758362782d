/*
 * Wraps a native roof draw-cache object. Each method passes this object's handle and its arguments
 * to a CyneNix entry point and rethrows any exception the native side left pending. createObject
 * and cast return an owning wrapper, or, when a MemoryTransaction is current, a non-owning one
 * whose owning twin is registered with the transaction. Dispose deletes the native roof only if
 * this wrapper owns it. Besides drawing and cache updates, the roof writes its slab bodies into a
 * vector the caller supplies.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawRoof : AECDrawCache {
  /// <summary>
  /// Pointer to the native object as this type; the base class holds the upcast pointer. Dispose
  /// resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// This lock guards only this instance's Dispose against a concurrent call such as the finalizer.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base constructor gets the upcast pointer and the ownership flag; the original pointer
  /// stays here for this type's own native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawRoof(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawRoof_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawRoof obj) {
    // A null wrapper maps to a zero handle, which reaches native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, which calls SuppressFinalize so it does not run again.
  /// </summary>
  ~AECDrawRoof() {
    Dispose();
  }
  
  public override void Dispose() {
    // Checked again under the lock so that concurrent calls delete the native roof at most once.
    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      lock(locker) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          // The flag is cleared before deletion, so a re-entrant call cannot free the object a
          // second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDrawRoof(swigCPtr);
        }
        swigCMemOwn = false;
      }
    }
    // The handle is zeroed whether or not it was owned, so a repeat Dispose skips both blocks and
    // only reaches SuppressFinalize and base.Dispose.
    if (swigCPtr.Handle != IntPtr.Zero) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDrawRoof cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction enclosingTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDrawRoof_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawRoof retval = null;
    // Under a transaction, the transaction keeps the owning wrapper and the caller gets a
    // non-owning one over the same pointer. Otherwise the caller's wrapper owns it.
    if(enclosingTransaction != null) {
      enclosingTransaction.AddObject((AECDrawRoof)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retval = (AECDrawRoof)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      retval = (AECDrawRoof)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    // A native error is rethrown here only after the wrappers above have been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  /// <summary>
  /// The descriptor is wrapped without ownership, so the caller never deletes it; isA and queryX do
  /// the same.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawRoof_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawRoof_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawRoof_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawRoof createObject() {
    Teigha.Core.MemoryTransaction enclosingTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDrawRoof_createObject();
    AECDrawRoof retval = null;
    if(enclosingTransaction != null) {
      enclosingTransaction.AddObject((AECDrawRoof)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retval = (AECDrawRoof)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      retval = (AECDrawRoof)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  /// <summary>
  /// The draw context and both ids cross to native code as handles.
  /// </summary>
  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    CyneNix.AECDrawRoof_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateModelCache() {
    CyneNix.AECDrawRoof_UpdateModelCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateFields() {
    CyneNix.AECDrawRoof_UpdateFields(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The caller supplies the vector, reached through an opaque handle, and the native roof writes
  /// its slab bodies into it; nothing is returned.
  /// </summary>
  public void GetRoofSlabsBody(SWIGTYPE_p_std__vectorT_FacetModeler__Body_t aBody) {
    CyneNix.AECDrawRoof_GetRoofSlabsBody(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(aBody));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}
}
