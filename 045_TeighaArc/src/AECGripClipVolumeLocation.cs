/*
 * Exposes a native grip object to managed code, with factory and cast functions, runtime class
 * queries, and getting and moving grip points. Each method forwards the pointer held in swigCPtr
 * to the corresponding CyneNix function, wraps what comes back, and rethrows any pending native
 * exception before returning. Whether the returned wrapper owns a new or cast native object
 * depends on whether a memory transaction is current at call time.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripClipVolumeLocation : AECGrip {
  /// <summary>
  /// Native pointer for this class, kept separate from the upcast pointer held by the base.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripClipVolumeLocation(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripClipVolumeLocation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripClipVolumeLocation obj) {
    // Null becomes a handle to IntPtr.Zero, so native code receives a null pointer instead of the
    // call failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    // Adds nothing to the base class's release of the native object.
    base.Dispose();
  }

/// <summary>
/// Inside a transaction, the transaction holds an owning wrapper and the caller gets a non-owning
/// one, so the object lives as long as the transaction decides. Without a transaction, the caller's
/// wrapper owns the object.
/// </summary>
public static AECGripClipVolumeLocation cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripClipVolumeLocation_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripClipVolumeLocation ret = null;
    if (mtr != null) {
      mtr.AddObject((AECGripClipVolumeLocation)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripClipVolumeLocation)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripClipVolumeLocation)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Thrown only after wrapper creation, so a failed cast can still leave an owning wrapper in an
    // open transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static lookup of the class descriptor. Its wrapper is created without ownership.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeLocation_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the class from the native object behind swigCPtr and returns a non-owning wrapper.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeLocation_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning, uncast OdRxObject, which the caller must cast to the expected protocol
  /// type.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeLocation_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same transaction rule as cast to decide which wrapper owns the new object.
  /// </summary>
  public static AECGripClipVolumeLocation createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripClipVolumeLocation_createObject();
    AECGripClipVolumeLocation ret = null;
    if (mtr != null) {
      mtr.AddObject((AECGripClipVolumeLocation)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripClipVolumeLocation)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripClipVolumeLocation)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller's vector reaches native code by pointer, not as a copy. The result wrapper owns the
  /// native result it holds.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeLocation_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All arguments are forwarded as given, and the result is returned in an owning wrapper.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeLocation_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
