/*
 * Exposes a native AEC grip to managed callers through a thin layer: each method calls a CyneNix
 * entry point with the held native handle and wraps the pointer it returns. The two factories,
 * createObject and cast, share one ownership rule. If a MemoryTransaction is current, the
 * transaction receives an owning wrapper and the caller a non-owning one, and if not, the caller's
 * wrapper owns the object. Type lookups return non-owning wrappers, and the grip point methods
 * return owned result objects. Native errors are rethrown as exceptions straight after the call
 * that raised them.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;
using global::Teigha.Core;

public class AECGripLayoutCurveManualNodeDistance : AECGrip {
  /// <summary>
  /// Held native handle for this class's own calls; the constructor sets it once from cPtr.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Two addresses come from one cPtr: AECGrip gets
  /// AECGripLayoutCurveManualNodeDistance_SWIGUpcast(cPtr) and ownership, and this class keeps cPtr
  /// itself.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripLayoutCurveManualNodeDistance(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripLayoutCurveManualNodeDistance_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripLayoutCurveManualNodeDistance obj) {
    // Returning IntPtr.Zero for null lets optional arguments be passed to native calls without a
    // managed null check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  
  public override void Dispose() {
    base.Dispose();
  }
  

  public static AECGripLayoutCurveManualNodeDistance cast(OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripLayoutCurveManualNodeDistance_cast(OdRxObject.getCPtr(pObj));
    global::Teigha.Arc.AECGripLayoutCurveManualNodeDistance ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((global::Teigha.Arc.AECGripLayoutCurveManualNodeDistance)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (global::Teigha.Arc.AECGripLayoutCurveManualNodeDistance)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (global::Teigha.Arc.AECGripLayoutCurveManualNodeDistance)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveManualNodeDistance_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveManualNodeDistance_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The interface object from the native query is wrapped without ownership and returned as
    // OdRxObject, uncast.
    OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveManualNodeDistance_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance, then picks its owner from the current transaction.
  /// </summary>
  public static AECGripLayoutCurveManualNodeDistance createObject() {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripLayoutCurveManualNodeDistance_createObject();
    global::Teigha.Arc.AECGripLayoutCurveManualNodeDistance ret = null;
    // Trace: with transaction T open, T.AddObject gets the wrapper built with true, and the
    // caller's ret is built with false. With T absent, ret is built with true and the caller
    // becomes the owner.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((global::Teigha.Arc.AECGripLayoutCurveManualNodeDistance)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (global::Teigha.Arc.AECGripLayoutCurveManualNodeDistance)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (global::Teigha.Arc.AECGripLayoutCurveManualNodeDistance)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Any error left pending by the native create call is rethrown here, after the wrappers exist.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    // The native call receives the manager and point vector as handles; its result pointer is
    // wrapped with ownership true.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutCurveManualNodeDistance_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    // Offsets the grips chosen by iAffected by vOffset from ptBase under iMode; every argument is
    // passed through as a handle or as a raw uint.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutCurveManualNodeDistance_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
