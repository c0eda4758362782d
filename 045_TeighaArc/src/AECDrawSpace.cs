/*
 * Wraps a native space drawing object and, beyond creation, casting, type queries, drawing and a
 * cache refresh, hands out its base volume and base boundary. Every method forwards swigCPtr to a
 * CyneNix function, then throws any pending native exception. The two base-geometry methods return
 * nothing, so their results arrive only through the Body or Profile2D object the caller passes in.
 * Ownership follows the inherited swigCMemOwn flag, which createObject and cast give to the
 * current memory transaction when one is active.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawSpace : AECDrawCache {
  /// <summary>
  /// This type's native pointer; the base keeps the upcast pointer separately.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn is kept by the base and checked by Dispose before deleting.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawSpace(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawSpace_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle for native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawSpace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer calls Dispose so owned native memory is still released.
  /// </summary>
  ~AECDrawSpace() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // A second check inside the lock, with the flag cleared first, guarantees at most one
        // delete_AECDrawSpace per instance.
        lock(locker)
        {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawSpace(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Clearing the handle lets repeated Dispose calls fall through to the base only.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static new AECDrawSpace cast(Teigha.Core.OdRxObject pObj) {
    // When a transaction exists, it owns one wrapper and the caller receives a non-owning one;
    // without one, the caller owns the result.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawSpace_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawSpace ret = null;
    if (mt != null) {
      mt.AddObject((AECDrawSpace)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawSpace)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECDrawSpace)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without taking ownership.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawSpace_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawSpace_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawSpace_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDrawSpace createObject() {
    // New spaces get the same ownership handling as cast.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawSpace_createObject();
    AECDrawSpace ret = null;
    if (mt != null) {
      mt.AddObject((AECDrawSpace)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawSpace)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECDrawSpace)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    // Context and ids reach native drawing as raw handles.
    CyneNix.AECDrawSpace_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateModelCache() {
    CyneNix.AECDrawSpace_UpdateModelCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns void, so the volume can only come back through mBase, which the caller must supply.
  /// </summary>
  public void getBaseVolume(SWIGTYPE_p_FacetModeler__Body mBase) {
    CyneNix.AECDrawSpace_getBaseVolume(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(mBase));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The boundary is delivered into cProfile, which the caller must provide.
  /// </summary>
  public void getBaseBoundaryWithInt(Profile2D cProfile) {
    CyneNix.AECDrawSpace_getBaseBoundaryWithInt(swigCPtr, Profile2D.getCPtr(cProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
