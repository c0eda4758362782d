/*
 * Wraps a native constraint object whose set call takes a point and two vectors. apply and
 * transformBy forward the native pointer in swigCPtr, plus their arguments' native pointers, to
 * CyneNix functions. createObject and cast create the wrapper and make either a transaction-held
 * wrapper or the returned one the owner, depending on whether the memory manager has a current
 * transaction. Dispose deletes the native object only when this wrapper owns it, and every call
 * rethrows a pending native exception as a managed one.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripConstraintToPlaneRayRay : AECGripConstraintCursorBased {
  /// <summary>
  /// Pointer typed as this class, used for all native calls in this class. The base keeps its own
  /// upcast copy.
  /// </summary>
  private HandleRef swigCPtr;
  object locker = new object();

  /// <summary>
  /// The upcast pointer goes to the base class, and this class stores cPtr unchanged. cMemoryOwn
  /// tells Dispose whether to delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripConstraintToPlaneRayRay(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripConstraintToPlaneRayRay_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so callers can pass a null wrapper to native functions without
  /// a check here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripConstraintToPlaneRayRay obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Guarded by a lock on the instance. The flag is cleared before the delete and the handle reset
  /// after it, so repeated calls delete at most once and then only forward to base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGripConstraintToPlaneRayRay(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a current transaction, an owning wrapper is added to the transaction and a second,
  /// non-owning wrapper over the same pointer is returned, so disposing the result leaves the
  /// native object to the transaction. Without one, the returned wrapper owns it.
  /// </summary>
  public static new AECGripConstraintToPlaneRayRay cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction sg_tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripConstraintToPlaneRayRay_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripConstraintToPlaneRayRay ret = null;
    if(sg_tr!=null)
    {
      sg_tr.AddObject((AECGripConstraintToPlaneRayRay)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPlaneRayRay), cPtr, true));
      ret = (AECGripConstraintToPlaneRayRay)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPlaneRayRay), cPtr, false);
    }
    else
    {
      ret = (AECGripConstraintToPlaneRayRay)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPlaneRayRay), cPtr, true);
    }
    // Wrapping happens before this check, so a native error still throws instead of returning the
    // wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning wrapper, as in isA: the class descriptor outlives any disposal of the returned
  /// object.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGripConstraintToPlaneRayRay_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGripConstraintToPlaneRayRay_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The helper gets no type argument and decides the managed type itself. The result does not own
  /// its native object.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripConstraintToPlaneRayRay_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as cast for the newly created native object.
  /// </summary>
  public new static AECGripConstraintToPlaneRayRay createObject() {
    Teigha.Core.MemoryTransaction sg_tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripConstraintToPlaneRayRay_createObject();
    AECGripConstraintToPlaneRayRay ret = null;
    if(sg_tr!=null)
    {
      sg_tr.AddObject((AECGripConstraintToPlaneRayRay)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPlaneRayRay), cPtr, true));
      ret = (AECGripConstraintToPlaneRayRay)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPlaneRayRay), cPtr, false);
    }
    else
    {
      ret = (AECGripConstraintToPlaneRayRay)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPlaneRayRay), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands the point and both vectors to the native object as native pointers. A native error is
  /// rethrown right after the call.
  /// </summary>
  public void  set(Teigha.Core.OdGePoint3d pt, Teigha.Core.OdGeVector3d v1, Teigha.Core.OdGeVector3d v2) {
    CyneNix.AECGripConstraintToPlaneRayRay_set(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt), Teigha.Core.OdGeVector3d.getCPtr(v1), Teigha.Core.OdGeVector3d.getCPtr(v2));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer result becomes AECGr_Result by a plain cast, with no range check here.
  /// </summary>
  public override AECGr_Result apply(Teigha.Core.OdGeVector3d vViewDir, Teigha.Core.OdGePoint3d ptGrip, Teigha.Core.OdGePoint3d ptNew) {
    AECGr_Result ret = (AECGr_Result)CyneNix.AECGripConstraintToPlaneRayRay_apply(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vViewDir), Teigha.Core.OdGePoint3d.getCPtr(ptGrip), Teigha.Core.OdGePoint3d.getCPtr(ptNew));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void transformBy(Teigha.Core.OdGeMatrix3d mTr) {
    CyneNix.AECGripConstraintToPlaneRayRay_transformBy(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mTr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works from the raw pointer passed in, so no wrapper instance is needed.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGripConstraintToPlaneRayRay_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
