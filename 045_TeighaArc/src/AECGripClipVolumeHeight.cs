/*
 * Wraps a native grip object so managed code can create one, convert an existing OdRxObject to it,
 * read its runtime class, and get or move its grip points. Each method passes the native pointer
 * in swigCPtr to a matching CyneNix function, wraps the pointer it gets back in a managed object,
 * and then rethrows any exception the native side left pending. The two factory methods check the
 * current memory transaction to decide which wrapper owns the native object.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripClipVolumeHeight : AECGrip {
  /// <summary>
  /// Pointer to this class's own native object. The base class is given the upcast pointer instead,
  /// so the two handles can differ.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripClipVolumeHeight(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripClipVolumeHeight_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripClipVolumeHeight obj) {
    // A null wrapper maps to a handle holding IntPtr.Zero, so callers can pass null through to
    // native functions.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    // Releasing the native object is left entirely to the base class.
    base.Dispose();
  }

/// <summary>
/// With a transaction open, an owning wrapper is registered with it and a second, non-owning
/// wrapper for the same pointer is returned, so the transaction controls when the native object is
/// released. With no transaction, the returned wrapper owns it.
/// </summary>
public static AECGripClipVolumeHeight cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripClipVolumeHeight_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripClipVolumeHeight ret = null;
    if (mtr != null) {
      mtr.AddObject((AECGripClipVolumeHeight)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripClipVolumeHeight)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripClipVolumeHeight)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // This check runs only after the wrappers are built, so if the native cast failed, the owning
    // wrapper is still registered with any open transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership, so disposing the result does not release
  /// it.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeHeight_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc, this asks the native object behind swigCPtr, and the returned class is likewise
  /// not owned by its wrapper.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeHeight_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without ownership and left as a plain OdRxObject, so callers must cast
  /// it themselves.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeHeight_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership follows the same transaction rule as cast.
  /// </summary>
  public static AECGripClipVolumeHeight createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripClipVolumeHeight_createObject();
    AECGripClipVolumeHeight ret = null;
    if (mtr != null) {
      mtr.AddObject((AECGripClipVolumeHeight)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripClipVolumeHeight)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripClipVolumeHeight)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller's vector is passed by its native pointer, not copied. The result wrapper is created
  /// as owning, so disposing it releases the native result.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeHeight_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The base point, offset and both unsigned arguments go to native code unchanged. The returned
  /// result is owned by its wrapper.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeHeight_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
