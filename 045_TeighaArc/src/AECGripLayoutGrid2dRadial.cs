/*
 * Lets managed code create a radial 2D layout grid grip, cast to one, ask for its runtime class,
 * and read or move its grip points. Each instance keeps two native pointers. The unconverted one
 * sits in swigCPtr for this class's own calls, and the upcast one goes to the AECGrip base. The
 * factories cast and createObject check the current MemoryTransaction to decide which wrapper is
 * created with the ownership flag. Apart from the constructor's upcast, each CyneNix call is
 * followed by a test of CyneNix.SWIGPendingException.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
using Teigha.Core;

/// <summary>
/// Managed wrapper for the native radial layout grid grip handler. Every member forwards to
/// CyneNix and then rethrows any native error.
/// </summary>
public class AECGripLayoutGrid2dRadial : AECGrip {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base is built from the pointer returned by the upcast call, while swigCPtr keeps cPtr as
  /// received. cMemoryOwn is passed only to the base.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripLayoutGrid2dRadial(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripLayoutGrid2dRadial_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a HandleRef around IntPtr.Zero, so a native call made with it gets a
  /// null pointer rather than failing here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripLayoutGrid2dRadial obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Only defers to the base class Dispose; this class releases nothing of its own.
  /// </summary>
  public override void Dispose() {
    base.Dispose();
  }
  public static AECGripLayoutGrid2dRadial cast(OdRxObject pObj) {
    MemoryTransaction mg = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripLayoutGrid2dRadial_cast(OdRxObject.getCPtr(pObj));
    AECGripLayoutGrid2dRadial ret = null;
    // With an open transaction, two wrappers share cPtr: the one created with true is registered
    // with the transaction, and the caller gets one created with false. With no transaction, the
    // caller's wrapper is created with true.
    if (mg != null) {
      mg.AddObject((AECGripLayoutGrid2dRadial)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripLayoutGrid2dRadial)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECGripLayoutGrid2dRadial)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // The test runs after the wrappers exist, so on a native failure the exception is thrown and
    // ret is never returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutGrid2dRadial_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutGrid2dRadial_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Unlike isA, the result is not cast, so callers must cast it to the type they expect for
    // protocolClass.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutGrid2dRadial_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripLayoutGrid2dRadial createObject() {
    MemoryTransaction mg = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripLayoutGrid2dRadial_createObject();
    AECGripLayoutGrid2dRadial ret = null;
    if (mg != null) {
      mg.AddObject((AECGripLayoutGrid2dRadial)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripLayoutGrid2dRadial)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECGripLayoutGrid2dRadial)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    // The result wrapper is created with true, unlike the class objects from desc and isA, which
    // use false.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutGrid2dRadial_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    // ptBase and vOffset travel as their native handles; iAffected and iMode are forwarded
    // unchanged.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutGrid2dRadial_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
