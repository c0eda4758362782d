/*
 * Lets managed code create, cast and query a native grip object, and ask it for grip points or to
 * move them. Calls go through CyneNix, and pointers returned by native code become managed
 * wrappers. A pending native exception is rethrown right after each forwarding method's native
 * call. Objects made by cast and createObject are tied to the current memory transaction when
 * there is one.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripMassGroupAttachDetachMassElement : AECGrip {
  /// <summary>
  /// Stays fixed after construction. The instance methods below pass it to native code, while the
  /// static ones do not use it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripMassGroupAttachDetachMassElement(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripMassGroupAttachDetachMassElement_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Exposes the handle to other wrappers and returns a zero handle for null, so native code can
  /// receive an absent object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  new public static HandleRef getCPtr(AECGripMassGroupAttachDetachMassElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }

  /// <summary>
  /// The transaction branch builds two wrappers over the same pointer with different ownership, so
  /// the transaction, not the caller, owns the cast result.
  /// </summary>
  public static AECGripMassGroupAttachDetachMassElement cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripMassGroupAttachDetachMassElement_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripMassGroupAttachDetachMassElement ret = null;
    if (mgr != null) {
      mgr.AddObject((AECGripMassGroupAttachDetachMassElement)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripMassGroupAttachDetachMassElement)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripMassGroupAttachDetachMassElement)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Needs no instance and returns the class description wrapped as non-owning (false).
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassGroupAttachDetachMassElement_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassGroupAttachDetachMassElement_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the handle of protocolClass and returns the native answer as a plain OdRxObject. The
  /// result is not cast to any subtype and is wrapped without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassGroupAttachDetachMassElement_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripMassGroupAttachDetachMassElement createObject() {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripMassGroupAttachDetachMassElement_createObject();
    AECGripMassGroupAttachDetachMassElement ret = null;
    if (mgr != null) {
      mgr.AddObject((AECGripMassGroupAttachDetachMassElement)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripMassGroupAttachDetachMassElement)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripMassGroupAttachDetachMassElement)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // The exception is thrown only after the wrappers above exist, so a transaction may already
    // hold one.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pContext and aPts wrappers supply only their native handles, and the returned result is
  /// created with ownership true.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripMassGroupAttachDetachMassElement_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ptBase, iAffected, vOffset and iMode reach native code unchanged, and the owning result is
  /// returned after the exception check.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripMassGroupAttachDetachMassElement_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
