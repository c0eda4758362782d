/*
 * Gives managed code access to a native grip object: it can create one, cast an OdRxObject to it,
 * query its class, and fetch or move its grip points. Every call forwards swigCPtr to the CyneNix
 * function of the same name, wraps the returned pointer, and then throws any exception the native
 * call left pending. Creating or casting consults the current memory transaction to decide which
 * managed wrapper is responsible for freeing the native object.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripClipVolumeLength : AECGrip {
  /// <summary>
  /// Holds this class's native pointer as received. The base class keeps the upcast form of it.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripClipVolumeLength(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripClipVolumeLength_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripClipVolumeLength obj) {
    // Returns a zero-pointer handle for null, so a null argument reaches native code as a null
    // object.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    // Nothing extra is released here; the base class handles the native object.
    base.Dispose();
  }

/// <summary>
/// If a transaction is active, two wrappers share the pointer: the owning one goes to the
/// transaction and the non-owning one is returned. Outside a transaction there is only the returned
/// wrapper, and it owns the object.
/// </summary>
public static AECGripClipVolumeLength cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripClipVolumeLength_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripClipVolumeLength ret = null;
    if (mtr != null) {
      mtr.AddObject((AECGripClipVolumeLength)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripClipVolumeLength)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripClipVolumeLength)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // The pending-exception check comes after the wrappers are created, so an owning wrapper may
    // already be in the transaction when it throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Needs no instance. The descriptor's wrapper does not own it.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeLength_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Queried from the native object itself through swigCPtr. The resulting class wrapper is
  /// non-owning.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeLength_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is neither owned by its wrapper nor cast, so the caller casts it to the protocol
  /// type.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeLength_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same transaction-based ownership split as cast.
  /// </summary>
  public static AECGripClipVolumeLength createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripClipVolumeLength_createObject();
    AECGripClipVolumeLength ret = null;
    if (mtr != null) {
      mtr.AddObject((AECGripClipVolumeLength)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripClipVolumeLength)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripClipVolumeLength)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands the native pointer of the caller's vector to native code rather than a copy. The
  /// returned result is owned by its wrapper.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeLength_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The arguments pass through unchanged, and the owning result wrapper frees the native result
  /// when disposed.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeLength_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
