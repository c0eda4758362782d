/*
 * Gives managed code access to a native location grip: creating one, casting an OdRxObject to it,
 * reading its runtime class, and collecting or moving its grip points. Calls flow from each method
 * through swigCPtr to a CyneNix function of the same name. Except for the constructor's upcast, a
 * pending native exception is then checked and rethrown. cast and createObject additionally
 * consult the current MemoryTransaction, which decides which of the wrappers they build is created
 * with true.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
using Teigha.Core;

public class AECGripLocation : AECGrip {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The AECGrip base is constructed from the upcast pointer; swigCPtr keeps the unconverted cPtr.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripLocation(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripLocation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// For a null argument, the returned handle wraps IntPtr.Zero.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripLocation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }
  public static AECGripLocation cast(OdRxObject pObj) {
    MemoryTransaction mg = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripLocation_cast(OdRxObject.getCPtr(pObj));
    AECGripLocation ret = null;
    // Inside a transaction, the object is wrapped twice over one cPtr: with true for the
    // transaction's list and with false for the caller.
    if (mg != null) {
      mg.AddObject((AECGripLocation)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripLocation)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      // Without a transaction, the caller's wrapper is the only one and is created with true.
      ret = (AECGripLocation)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // A pending native error replaces the return value with an exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripLocation_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripLocation_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is not cast to a subtype; callers cast as needed for protocolClass.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripLocation_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripLocation createObject() {
    MemoryTransaction mg = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripLocation_createObject();
    AECGripLocation ret = null;
    // Same transaction rule as cast: the wrapper created with true is registered, and the one
    // created with false is returned.
    if (mg != null) {
      mg.AddObject((AECGripLocation)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripLocation)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECGripLocation)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// pContext and aPts are passed as native handles, and the result wrapper is created with true.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLocation_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iAffected and iMode are forwarded as given.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLocation_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
