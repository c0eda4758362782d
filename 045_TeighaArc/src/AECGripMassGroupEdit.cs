/*
 * Managed front for a native grip. The constructor stores the native pointer, getCPtr returns it
 * to other wrappers, and the remaining members forward to CyneNix functions named after this type.
 * Returned native pointers are wrapped through Helpers.odrxCreateObjectInternal with an explicit
 * ownership flag. The static cast and createObject consult the current MemoryTransaction to choose
 * that flag.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripMassGroupEdit : AECGrip {
  /// <summary>
  /// Kept beside the base's pointer: the base stores the upcast pointer, and this field stores the
  /// pointer for this type.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripMassGroupEdit(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripMassGroupEdit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static and null-tolerant, so callers can pass a missing AECGripMassGroupEdit and native code
  /// receives IntPtr.Zero.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  new public static HandleRef getCPtr(AECGripMassGroupEdit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// An override with no extra work, so disposal behaviour comes entirely from AECGrip.
  /// </summary>
  public override void Dispose() {
    base.Dispose();
  }

  public static AECGripMassGroupEdit cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripMassGroupEdit_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripMassGroupEdit ret = null;
    // With a transaction, an owning wrapper is added to it and a non-owning one is returned.
    // Without one, the caller's wrapper is the owning one.
    if (mgr != null) {
      mgr.AddObject((AECGripMassGroupEdit)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripMassGroupEdit)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripMassGroupEdit)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // A native failure is reported only here, after wrapping, so the caller then gets the
    // exception instead of ret.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassGroupEdit_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isA uses the instance handle, while desc uses none. Both wrap the class object without
  /// ownership.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassGroupEdit_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassGroupEdit_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same two-wrapper rule as cast, but starts from a freshly made native object
  /// instead of converting an existing one.
  /// </summary>
  public static AECGripMassGroupEdit createObject() {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripMassGroupEdit_createObject();
    AECGripMassGroupEdit ret = null;
    if (mgr != null) {
      mgr.AddObject((AECGripMassGroupEdit)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripMassGroupEdit)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripMassGroupEdit)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both grip methods return an owning result wrapper. Here aPts is handed over as a native vector
  /// handle.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripMassGroupEdit_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripMassGroupEdit_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
