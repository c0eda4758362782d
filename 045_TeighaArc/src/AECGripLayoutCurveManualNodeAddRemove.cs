/*
 * Links a managed class to a native AEC grip object, with each method forwarding to a CyneNix
 * function that is named after the class and receives the kept handle. Objects are obtained from
 * createObject or from cast. In both, a current MemoryTransaction takes the owning wrapper and the
 * caller gets a non-owning one over the same pointer. With no transaction, the caller's wrapper
 * owns the object. desc, isA and queryX never take ownership, and the grip methods return an owned
 * result handle. A pending native error is rethrown right after the call that raised it.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;
using global::Teigha.Core;

public class AECGripLayoutCurveManualNodeAddRemove : AECGrip {
  /// <summary>
  /// Address of the native object as this class; it differs in role from the upcast address that
  /// AECGrip stores for inherited calls.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Hands AECGrip the upcast address and the cMemoryOwn flag, then keeps the original cPtr for
  /// this class's own entry points.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripLayoutCurveManualNodeAddRemove(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripLayoutCurveManualNodeAddRemove_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripLayoutCurveManualNodeAddRemove obj) {
    // Null-tolerant handle lookup: null maps to a HandleRef over IntPtr.Zero instead of
    // dereferencing obj.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  
  public override void Dispose() {
    base.Dispose();
  }
  

  /// <summary>
  /// Asks native code to convert pObj to this class; the returned pointer is then wrapped under the
  /// transaction rules that follow.
  /// </summary>
  public static AECGripLayoutCurveManualNodeAddRemove cast(OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripLayoutCurveManualNodeAddRemove_cast(OdRxObject.getCPtr(pObj));
    global::Teigha.Arc.AECGripLayoutCurveManualNodeAddRemove ret = null;
    // Example with an active transaction: AddObject receives the wrapper built with true, and ret
    // is a second wrapper built with false over the same cPtr, so disposing ret does not release
    // what the transaction holds.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((global::Teigha.Arc.AECGripLayoutCurveManualNodeAddRemove)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (global::Teigha.Arc.AECGripLayoutCurveManualNodeAddRemove)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (global::Teigha.Arc.AECGripLayoutCurveManualNodeAddRemove)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // The exception check happens only after ret is assigned, so a native failure is thrown in
    // place of returning ret.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveManualNodeAddRemove_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // The runtime class is read from the native instance through swigCPtr and returned without
    // ownership.
    OdRxClass ret = (OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveManualNodeAddRemove_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveManualNodeAddRemove_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripLayoutCurveManualNodeAddRemove createObject() {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripLayoutCurveManualNodeAddRemove_createObject();
    global::Teigha.Arc.AECGripLayoutCurveManualNodeAddRemove ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((global::Teigha.Arc.AECGripLayoutCurveManualNodeAddRemove)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (global::Teigha.Arc.AECGripLayoutCurveManualNodeAddRemove)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (global::Teigha.Arc.AECGripLayoutCurveManualNodeAddRemove)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutCurveManualNodeAddRemove_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    // Forwards the base point, the affected index or mask, the offset vector and the mode
    // unchanged; none is validated on the managed side.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutCurveManualNodeAddRemove_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
