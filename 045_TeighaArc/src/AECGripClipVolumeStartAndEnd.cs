/*
 * Wraps a native grip object for managed code, with members to create or cast it, read its class,
 * and get or move its grip points. Each member calls the same-named CyneNix function with swigCPtr
 * and its arguments' native pointers, wraps the returned pointer, and rethrows any pending native
 * exception. When an object is created or cast, the memory transaction current at that moment, if
 * any, receives the owning wrapper, and the caller keeps a non-owning one; otherwise the caller's
 * wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripClipVolumeStartAndEnd : AECGrip {
  /// <summary>
  /// Holds the native pointer used for this class's own calls. The base keeps the upcast version.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripClipVolumeStartAndEnd(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripClipVolumeStartAndEnd_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripClipVolumeStartAndEnd obj) {
    // A null object gives a handle to IntPtr.Zero, so native functions can be given null safely
    // from the managed side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    // The base class releases the native object. This override adds no work.
    base.Dispose();
  }

/// <summary>
/// One pointer can end up with two wrappers: an owning one held by an active transaction and a
/// non-owning one returned to the caller. If no transaction is active, only the returned wrapper
/// exists, and it owns the object.
/// </summary>
public static AECGripClipVolumeStartAndEnd cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripClipVolumeStartAndEnd_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripClipVolumeStartAndEnd ret = null;
    if (mtr != null) {
      mtr.AddObject((AECGripClipVolumeStartAndEnd)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripClipVolumeStartAndEnd)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripClipVolumeStartAndEnd)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Because this runs after the wrappers exist, a native failure can leave an owning wrapper
    // registered with the open transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called without an instance. The descriptor comes back in a wrapper that does not own it.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeStartAndEnd_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native object behind swigCPtr for its class and returns it in a non-owning wrapper.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeStartAndEnd_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned object is uncast and not owned by its wrapper, so the caller casts it to the
  /// requested protocol.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeStartAndEnd_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership is assigned by the same transaction check used in cast.
  /// </summary>
  public static AECGripClipVolumeStartAndEnd createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripClipVolumeStartAndEnd_createObject();
    AECGripClipVolumeStartAndEnd ret = null;
    if (mtr != null) {
      mtr.AddObject((AECGripClipVolumeStartAndEnd)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripClipVolumeStartAndEnd)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripClipVolumeStartAndEnd)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call gets the caller's vector by pointer rather than a copy. The result is held in
  /// an owning wrapper.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeStartAndEnd_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The base point, offset vector and the two unsigned values go to native code as given, and the
  /// result is returned in an owning wrapper.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeStartAndEnd_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
