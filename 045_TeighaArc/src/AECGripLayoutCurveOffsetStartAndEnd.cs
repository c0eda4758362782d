/*
 * Wraps a native layout-curve grip in a managed class so callers can create or cast one, ask for
 * its runtime class, and get or move its grip points. Each wrapper holds a handle to the native
 * pointer. Every method passes that handle to a CyneNix entry point and then rethrows any error
 * the native side left pending. Creating and casting look at the current memory transaction. When
 * one is open, the transaction gets an owning wrapper and the caller gets a non-owning one.
 * Otherwise the caller's wrapper owns the native object.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripLayoutCurveOffsetStartAndEnd : AECGrip {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class gets the pointer after it has been upcast to the base type, while this class
  /// keeps the original pointer for its own native calls. cMemoryOwn tells the base whether it is
  /// responsible for the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripLayoutCurveOffsetStartAndEnd(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripLayoutCurveOffsetStartAndEnd_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripLayoutCurveOffsetStartAndEnd obj) {
    // A null wrapper becomes a HandleRef holding IntPtr.Zero, so the native call receives a null
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Only forwards to the base, which handles any native release according to the ownership flag
  /// passed at construction.
  /// </summary>
  public override void Dispose() {
    base.Dispose();
  }

  public static new AECGripLayoutCurveOffsetStartAndEnd cast(Teigha.Core.OdRxObject pObj) {
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr ret_val = CyneNix.AECGripLayoutCurveOffsetStartAndEnd_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
	AECGripLayoutCurveOffsetStartAndEnd ret_managed = null;
    // Two wrappers are built over the same native pointer here. Only the one handed to the
    // transaction is created as owner, so releasing the object falls to the transaction and not to
    // the returned wrapper.
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                   as AECGripLayoutCurveOffsetStartAndEnd);
      // If the native object is not of this type, the as conversion yields null rather than
      // throwing.
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, false)
                    as AECGripLayoutCurveOffsetStartAndEnd;
    }
    else
    {
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                    as AECGripLayoutCurveOffsetStartAndEnd;
    }
    // The pending check runs only after the wrappers exist. So when the native call failed, the
    // transaction has already been given a wrapper before the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_managed;
  }

  /// <summary>
  /// The descriptor is wrapped with ownership false, so the returned object does not take charge of
  /// the native class object.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret_val = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveOffsetStartAndEnd_desc(), false)
                                      as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret_val = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveOffsetStartAndEnd_isA(swigCPtr), false)
                                      as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// The result is returned as a plain OdRxObject and is not cast to any protocol type.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret_val = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveOffsetStartAndEnd_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public static AECGripLayoutCurveOffsetStartAndEnd createObject() {
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr ret_val = CyneNix.AECGripLayoutCurveOffsetStartAndEnd_createObject();
	AECGripLayoutCurveOffsetStartAndEnd ret_managed = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                   as AECGripLayoutCurveOffsetStartAndEnd);
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, false)
                    as AECGripLayoutCurveOffsetStartAndEnd;
    }
    else
    {
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                    as AECGripLayoutCurveOffsetStartAndEnd;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_managed;
  }

  /// <summary>
  /// The native result is wrapped with ownership true, so the returned object is responsible for
  /// it.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutCurveOffsetStartAndEnd_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ptBase and vOffset travel as handles, and iAffected and iMode are forwarded unchanged. Their
  /// meaning is decided on the native side.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutCurveOffsetStartAndEnd_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

} // namespace Teigha.Arc
