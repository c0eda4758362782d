/*
 * Gives managed code a handle-based wrapper over a native repeat-node-spacing grip on a layout
 * curve. Through it, callers can build or cast the grip, read its class descriptor, and get or
 * move its grip points. All calls route through CyneNix with the stored pointer and then check for
 * a pending native exception. Object lifetime depends on whether a memory transaction is current
 * when the object is created or cast. If one is current, the transaction owns the native object
 * and the caller's wrapper does not.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripLayoutCurveRepeatNodeSpacing : AECGrip {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The upcast pointer goes to the base, and the unconverted pointer is kept here, because the
  /// native functions of this class expect the derived pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripLayoutCurveRepeatNodeSpacing(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripLayoutCurveRepeatNodeSpacing_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripLayoutCurveRepeatNodeSpacing obj) {
    // With a null argument the result carries IntPtr.Zero and no wrapper, so native code sees a
    // null object.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }

  /// <summary>
  /// The argument is passed as its raw handle. Whether the cast succeeds is decided natively, and
  /// the result is wrapped exactly as in createObject.
  /// </summary>
  public static new AECGripLayoutCurveRepeatNodeSpacing cast(Teigha.Core.OdRxObject pObj) {
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr ret_val = CyneNix.AECGripLayoutCurveRepeatNodeSpacing_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
	AECGripLayoutCurveRepeatNodeSpacing ret_managed = null;
    // The owning wrapper is registered with the transaction first. A second wrapper with ownership
    // false is what the caller receives.
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                   as AECGripLayoutCurveRepeatNodeSpacing);
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, false)
                    as AECGripLayoutCurveRepeatNodeSpacing;
    }
    else
    {
      // With no transaction open, the caller's wrapper is the owner of the native object.
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                    as AECGripLayoutCurveRepeatNodeSpacing;
    }
    // Native errors are only surfaced here, after wrapping, so a failure still leaves any
    // transaction registration in place.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_managed;
  }

  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret_val = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveRepeatNodeSpacing_desc(), false)
                                      as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Asks the native object for its own runtime class. The descriptor comes back non-owning, just
  /// like the one from desc.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret_val = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveRepeatNodeSpacing_isA(swigCPtr), false)
                                      as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret_val = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutCurveRepeatNodeSpacing_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Same ownership split as cast: an open transaction takes the owning wrapper, and otherwise the
  /// returned one owns the new native object.
  /// </summary>
  public static AECGripLayoutCurveRepeatNodeSpacing createObject() {
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr ret_val = CyneNix.AECGripLayoutCurveRepeatNodeSpacing_createObject();
	AECGripLayoutCurveRepeatNodeSpacing ret_managed = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                   as AECGripLayoutCurveRepeatNodeSpacing);
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, false)
                    as AECGripLayoutCurveRepeatNodeSpacing;
    }
    else
    {
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                    as AECGripLayoutCurveRepeatNodeSpacing;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_managed;
  }

  /// <summary>
  /// Returns the native result object as owned by the new wrapper. aPts is passed by handle, so the
  /// native call works on the vector behind it.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutCurveRepeatNodeSpacing_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The point, vector and context are passed as handles. The two unsigned arguments go through as
  /// plain values, and the result wrapper owns what comes back.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutCurveRepeatNodeSpacing_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

} // namespace Teigha.Arc
