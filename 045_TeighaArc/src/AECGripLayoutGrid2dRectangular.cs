/*
 * Exposes the native grip handler for a rectangular 2D layout grid to managed code: creation,
 * casting from any OdRxObject, runtime class lookup, and getting or moving grip points. Each
 * method passes swigCPtr or its arguments' handles to a matching CyneNix entry point and wraps
 * what comes back. Apart from the constructor, it then checks CyneNix.SWIGPendingException, so a
 * native error is rethrown before the result reaches the caller. Objects from cast and
 * createObject are tied to the current MemoryTransaction when one exists, which changes which
 * wrapper is created with the ownership flag set.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
using Teigha.Core;

public class AECGripLayoutGrid2dRectangular : AECGrip {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// swigCPtr holds the pointer as received for this class's own native calls, while the AECGrip
  /// base gets the converted pointer from the upcast call.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripLayoutGrid2dRectangular(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripLayoutGrid2dRectangular_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to IntPtr.Zero.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripLayoutGrid2dRectangular obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }
  public static AECGripLayoutGrid2dRectangular cast(OdRxObject pObj) {
    // The transaction is fetched before the native call so the new object can be registered with
    // it.
    MemoryTransaction mg = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripLayoutGrid2dRectangular_cast(OdRxObject.getCPtr(pObj));
    AECGripLayoutGrid2dRectangular ret = null;
    // When a transaction is open, the wrapper registered with it is created with true and the
    // returned one with false, both over the same cPtr.
    if (mg != null) {
      mg.AddObject((AECGripLayoutGrid2dRectangular)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripLayoutGrid2dRectangular)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      // With no transaction, the returned wrapper is the only one and is created with true.
      ret = (AECGripLayoutGrid2dRectangular)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor wrapper is created with false, as are the ones from isA and queryX.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutGrid2dRectangular_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutGrid2dRectangular_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Whatever the native side yields for protocolClass is returned without a cast.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutGrid2dRectangular_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripLayoutGrid2dRectangular createObject() {
    MemoryTransaction mg = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripLayoutGrid2dRectangular_createObject();
    AECGripLayoutGrid2dRectangular ret = null;
    if (mg != null) {
      mg.AddObject((AECGripLayoutGrid2dRectangular)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripLayoutGrid2dRectangular)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECGripLayoutGrid2dRectangular)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The AECGr result is wrapped with true; pContext and aPts are passed as their native handles,
  /// and a null pContext becomes a zero pointer.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutGrid2dRectangular_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    // Both uint arguments pass straight through, and the result is wrapped with true as in
    // getGripPoints.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutGrid2dRectangular_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
