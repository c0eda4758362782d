/*
 * Lets managed code work with a native grip object: create it, cast an OdRxObject to it, get its
 * class descriptor and runtime class, and ask it for or move its grip points. Each member passes
 * swigCPtr, plus the native pointers of its arguments, to a CyneNix function of the same name,
 * wraps the result, and throws any exception the native layer left pending. For new or cast
 * objects, an active memory transaction takes the owning wrapper and the caller receives a
 * non-owning one.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripClipVolumeModelExtension : AECGrip {
  /// <summary>
  /// Unconverted native pointer used by this class's calls. The base receives the upcast pointer
  /// instead.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripClipVolumeModelExtension(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripClipVolumeModelExtension_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripClipVolumeModelExtension obj) {
    // For a null object this returns a handle to IntPtr.Zero, so null can be forwarded to native
    // functions.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    // Defers entirely to the base class, which holds the ownership flag.
    base.Dispose();
  }

/// <summary>
/// With a transaction present, one owning wrapper is handed to the transaction and a separate
/// non-owning wrapper is returned, which leaves freeing to the transaction. With none present, the
/// returned wrapper is the owner.
/// </summary>
public static AECGripClipVolumeModelExtension cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripClipVolumeModelExtension_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripClipVolumeModelExtension ret = null;
    if (mtr != null) {
      mtr.AddObject((AECGripClipVolumeModelExtension)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripClipVolumeModelExtension)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripClipVolumeModelExtension)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // This comes after the wrappers are made, so when the native cast fails, any transaction may
    // already hold an owning wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped without ownership, so disposing the returned descriptor does not free it.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeModelExtension_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Obtained from the instance's native object, and returned in a non-owning wrapper like desc.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeModelExtension_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller must cast the non-owning OdRxObject returned here to the protocol type it asked
  /// for.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeModelExtension_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership is split between the transaction and the caller exactly as in cast.
  /// </summary>
  public static AECGripClipVolumeModelExtension createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripClipVolumeModelExtension_createObject();
    AECGripClipVolumeModelExtension ret = null;
    if (mtr != null) {
      mtr.AddObject((AECGripClipVolumeModelExtension)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripClipVolumeModelExtension)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripClipVolumeModelExtension)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vector is passed to native code by its pointer, so the native call works on the caller's
  /// vector. The result is owned by its wrapper.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeModelExtension_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The point, vector and both unsigned values are forwarded unchanged, and the result comes back
  /// in an owning wrapper.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeModelExtension_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
