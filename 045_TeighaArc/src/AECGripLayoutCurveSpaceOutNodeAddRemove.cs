/*
 * Exposes a native grip that adds or removes space-out nodes on a layout curve as a managed object
 * backed by a stored native handle. Callers obtain it through createObject or cast, look up its
 * class through desc or isA, and use getGripPoints and moveGripPoints to read or change its grip
 * state. Each call forwards the handle to CyneNix and rethrows any exception the native layer left
 * pending. When a memory transaction is current during creation or casting, the transaction holds
 * the owning wrapper. The caller then receives a second, non-owning wrapper over the same pointer.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripLayoutCurveSpaceOutNodeAddRemove : AECGrip {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the result of the native upcast, while swigCPtr keeps the pointer as given,
  /// so the derived native calls get the pointer they expect.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripLayoutCurveSpaceOutNodeAddRemove(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripLayoutCurveSpaceOutNodeAddRemove_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripLayoutCurveSpaceOutNodeAddRemove obj) {
    // Lets callers pass a possibly null wrapper straight into a native call: null yields a zero
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Adds nothing beyond the base; whether native memory is freed depends on the cMemoryOwn flag
  /// supplied at construction.
  /// </summary>
  public override void Dispose() {
    base.Dispose();
  }

  /// <summary>
  /// Casts by native type rather than managed type. A pointer of another type ends up as null once
  /// the as conversion runs.
  /// </summary>
  public static new AECGripLayoutCurveSpaceOutNodeAddRemove cast(Teigha.Core.OdRxObject pObj) {
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr ret_val = CyneNix.AECGripLayoutCurveSpaceOutNodeAddRemove_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
	AECGripLayoutCurveSpaceOutNodeAddRemove ret_managed = null;
    // With an open transaction the object is wrapped twice: once as owner for the transaction,
    // once without ownership for the caller.
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                   as AECGripLayoutCurveSpaceOutNodeAddRemove);
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, false)
                    as AECGripLayoutCurveSpaceOutNodeAddRemove;
    }
    else
    {
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                    as AECGripLayoutCurveSpaceOutNodeAddRemove;
    }
    // The check runs after wrapping and registration, so an error is thrown only once any
    // transaction already holds its wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_managed;
  }

  /// <summary>
  /// Static lookup of the class descriptor, returned without ownership so the native descriptor is
  /// not released through it.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret_val = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveSpaceOutNodeAddRemove_desc(), false)
                                      as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret_val = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveSpaceOutNodeAddRemove_isA(swigCPtr), false)
                                      as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Forwards the protocol class as a handle; a null protocolClass becomes a zero pointer through
  /// its getCPtr.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret_val = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveSpaceOutNodeAddRemove_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Wraps a freshly created native object with the same transaction-dependent ownership used by
  /// cast.
  /// </summary>
  public static AECGripLayoutCurveSpaceOutNodeAddRemove createObject() {
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr ret_val = CyneNix.AECGripLayoutCurveSpaceOutNodeAddRemove_createObject();
	AECGripLayoutCurveSpaceOutNodeAddRemove ret_managed = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                   as AECGripLayoutCurveSpaceOutNodeAddRemove);
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, false)
                    as AECGripLayoutCurveSpaceOutNodeAddRemove;
    }
    else
    {
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                    as AECGripLayoutCurveSpaceOutNodeAddRemove;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_managed;
  }

  /// <summary>
  /// The result wrapper is created as owner of the native result.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutCurveSpaceOutNodeAddRemove_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iAffected and iMode are passed through untouched, and the native side decides how the offset
  /// from ptBase is applied.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutCurveSpaceOutNodeAddRemove_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

} // namespace Teigha.Arc
