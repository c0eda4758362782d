/*
 * Exposes a native profile-edge grip as a subclass of AECGripProfile, with factory, cast,
 * type-query and grip-point methods. Each forwarding method hands swigCPtr, or a factory call, to
 * a matching CyneNix entry point. It then checks SWIGPendingException, so a native failure becomes
 * a managed exception at the call site. cast and createObject decide who owns the new wrapper by
 * whether a MemoryTransaction is current.
 */
namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;


/// <summary>
/// Managed wrapper for a native profile-edge grip. Every member forwards to the native engine
/// through CyneNix and works on the native object, not on managed state.
/// </summary>
public class AECGripProfileEdge : AECGripProfile {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
  
  /// <summary>
  /// The base class receives the pointer returned by AECGripProfileEdge_SWIGUpcast, while swigCPtr
  /// keeps cPtr unchanged, so calls made at this level use a pointer of this native type;
  /// cMemoryOwn only reaches the base.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripProfileEdge(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripProfileEdge_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECGripProfileEdge obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }

  public new static AECGripProfileEdge cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECGripProfileEdge_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripProfileEdge ret = null;
    // With a transaction, two wrappers share cPtr: the transaction keeps the one made with
    // ownership true and the caller gets a non-owning one, so disposing the result leaves the
    // native object alive. Without a transaction, the caller's wrapper owns it.
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripProfileEdge);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECGripProfileEdge;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripProfileEdge;
    }
    // The pending check runs after the wrappers are built, so on a native error the owning wrapper
    // is already in the transaction when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripProfileEdge_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripProfileEdge_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The answer is wrapped as a plain OdRxObject without ownership and is not cast to
  /// protocolClass.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripProfileEdge_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECGripProfileEdge createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECGripProfileEdge_createObject();
    AECGripProfileEdge ret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripProfileEdge);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECGripProfileEdge;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripProfileEdge;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// aPts crosses as a pointer to the caller's native vector, and the returned result wrapper owns
  /// its native result.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripProfileEdge_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iAffected and iMode go through as raw unsigned values with no managed range check.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripProfileEdge_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
