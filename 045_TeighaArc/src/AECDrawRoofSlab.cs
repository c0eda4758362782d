/*
 * Wraps a native roof-slab draw object that derives from AECDrawSlab rather than AECDrawCache.
 * Apart from runtime typing and Dispose, the only member it overrides is DispPropsDraw.
 * Construction, casting, disposal and the pending-exception rethrow follow the same pattern as the
 * other draw wrappers. The original pointer is kept here for this type's native calls, and
 * ownership moves to an active MemoryTransaction when one exists.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawRoofSlab : AECDrawSlab {
  /// <summary>
  /// Pointer to the native slab as this type, separate from the upcast pointer the base class
  /// holds. Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// A per-instance lock, so it orders only Dispose calls on this one wrapper.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The pointer is upcast for AECDrawSlab before the base constructor runs, and the ownership flag
  /// is passed along with it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawRoofSlab(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawRoofSlab_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawRoofSlab obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawRoofSlab() {
    Dispose();
  }
  
  public override void Dispose() {
    // Checked before and inside the lock so that a direct call and the finalizer cannot both
    // delete the native slab.
    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      lock(locker) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          // Clearing the flag first means a re-entrant Dispose during deletion finds nothing to
          // free.
          swigCMemOwn = false;
          CyneNix.delete_AECDrawRoofSlab(swigCPtr);
        }
        swigCMemOwn = false;
      }
    }
    // The handle is reset even when not owned, so a second Dispose only repeats SuppressFinalize
    // and base.Dispose.
    if (swigCPtr.Handle != IntPtr.Zero) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDrawRoofSlab cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction enclosingTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDrawRoofSlab_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawRoofSlab retval = null;
    // With a transaction, the owning wrapper is registered there and a non-owning twin is
    // returned. Without one, the returned wrapper owns the slab and frees it on Dispose.
    if(enclosingTransaction != null) {
      enclosingTransaction.AddObject((AECDrawRoofSlab)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retval = (AECDrawRoofSlab)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      retval = (AECDrawRoofSlab)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  /// <summary>
  /// Descriptor wrappers are created without ownership, so disposing them leaves the native
  /// descriptor alone.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawRoofSlab_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawRoofSlab_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawRoofSlab_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawRoofSlab createObject() {
    Teigha.Core.MemoryTransaction enclosingTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDrawRoofSlab_createObject();
    AECDrawRoofSlab retval = null;
    if(enclosingTransaction != null) {
      enclosingTransaction.AddObject((AECDrawRoofSlab)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retval = (AECDrawRoofSlab)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      retval = (AECDrawRoofSlab)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  /// <summary>
  /// This forwards the context and both ids as handles to the slab's own native draw routine
  /// instead of the inherited one.
  /// </summary>
  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    CyneNix.AECDrawRoofSlab_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}
}
