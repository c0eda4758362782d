/*
 * Exposes a native grip object to managed code. Its forwarding methods pass native handles to
 * matching CyneNix entry points, wrap any returned pointer with Helpers.odrxCreateObjectInternal,
 * and rethrow a pending native exception before returning. When a memory transaction is current,
 * cast and createObject register an owning wrapper with it and return a non-owning one.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripMassElemWidthAndDepth : AECGrip {
  /// <summary>
  /// Pointer to this derived type, kept apart from the upcast pointer given to the base. The
  /// instance calls below pass this one.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base gets the upcast pointer and the ownership flag, so base-level calls address the base
  /// part of the same native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripMassElemWidthAndDepth(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripMassElemWidthAndDepth_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle instead of a null dereference. Declared new, it hides the
  /// base method for this type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  new public static HandleRef getCPtr(AECGripMassElemWidthAndDepth obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }

  public static AECGripMassElemWidthAndDepth cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripMassElemWidthAndDepth_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripMassElemWidthAndDepth ret = null;
    // Two wrappers share cPtr here. The one added to the transaction owns it (true), and the
    // returned one does not (false), so releasing it is left to the transaction. Without a
    // transaction the caller receives the owning wrapper.
    if (mgr != null) {
      mgr.AddObject((AECGripMassElemWidthAndDepth)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripMassElemWidthAndDepth)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripMassElemWidthAndDepth)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Checked after wrapping, so a native failure throws instead of returning the wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemWidthAndDepth_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class object is wrapped without ownership (false), as in desc and queryX.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemWidthAndDepth_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemWidthAndDepth_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripMassElemWidthAndDepth createObject() {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripMassElemWidthAndDepth_createObject();
    AECGripMassElemWidthAndDepth ret = null;
    if (mgr != null) {
      mgr.AddObject((AECGripMassElemWidthAndDepth)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripMassElemWidthAndDepth)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripMassElemWidthAndDepth)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped with ownership true. aPts travels as a native vector handle, not as a
  /// managed list.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripMassElemWidthAndDepth_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripMassElemWidthAndDepth_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
