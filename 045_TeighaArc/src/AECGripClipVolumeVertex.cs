/*
 * Managed proxy for a native grip of the AEC family; all behaviour lives behind CyneNix entry
 * points that receive the stored native handle. createObject builds a new native object and cast
 * converts an existing OdRxObject. Both choose an owner by consulting the current
 * MemoryTransaction: the transaction when one exists, otherwise the returned wrapper. The runtime
 * type queries return non-owning wrappers, while getGripPoints and moveGripPoints wrap their
 * native result as owned. A native error surfaces as an exception retrieved right after the call
 * that caused it.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;
using global::Teigha.Core;

public class AECGripClipVolumeVertex : AECGrip {
  /// <summary>
  /// Native address of the object viewed as this class; HandleRef keeps this wrapper alive until
  /// each native call that receives it returns.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Stores cPtr for this class's calls, while AECGrip receives the address converted by
  /// AECGripClipVolumeVertex_SWIGUpcast along with the ownership flag.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripClipVolumeVertex(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripClipVolumeVertex_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripClipVolumeVertex obj) {
    // Lets callers pass null: the result is a HandleRef with IntPtr.Zero and no wrapper object.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  
  public override void Dispose() {
    base.Dispose();
  }
  

  /// <summary>
  /// Converts pObj through its native handle; the result's ownership depends on whether a
  /// MemoryTransaction is current, as traced below.
  /// </summary>
  public static AECGripClipVolumeVertex cast(OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripClipVolumeVertex_cast(OdRxObject.getCPtr(pObj));
    global::Teigha.Arc.AECGripClipVolumeVertex ret = null;
    // Example: inside a transaction, the transaction keeps the wrapper made with true and the
    // caller gets the one made with false. Without a transaction, the single wrapper made with
    // true is returned.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((global::Teigha.Arc.AECGripClipVolumeVertex)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (global::Teigha.Arc.AECGripClipVolumeVertex)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (global::Teigha.Arc.AECGripClipVolumeVertex)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Checked after the wrappers are built, so an error raised by the native cast still reaches
    // the caller as an exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeVertex_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeVertex_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // protocolClass is sent as its native handle; the result keeps the general OdRxObject type and
    // is wrapped without ownership.
    OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeVertex_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripClipVolumeVertex createObject() {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripClipVolumeVertex_createObject();
    global::Teigha.Arc.AECGripClipVolumeVertex ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((global::Teigha.Arc.AECGripClipVolumeVertex)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (global::Teigha.Arc.AECGripClipVolumeVertex)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (global::Teigha.Arc.AECGripClipVolumeVertex)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeVertex_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    // ptBase and vOffset travel as native handles, and iAffected and iMode as plain uint values
    // with no range check here.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeVertex_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
