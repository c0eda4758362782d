/*
 * Wraps a native grip object behind the AECGrip base, forwarding its type queries and grip calls
 * to matching CyneNix entry points and wrapping each returned native pointer as a managed object.
 * Instances come from createObject or cast, which read the MemoryManager's current transaction to
 * decide which wrapper is built with the true flag. Each forwarding method checks
 * CyneNix.SWIGPendingException after the call and rethrows whatever the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
using Core;

public class AECGripMassElemDepth : AECGrip {
  /// <summary>
  /// Native pointer of this exact type, used for this class's own native calls; the base was handed
  /// the upcast pointer instead.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base gets the pointer as converted by AECGripMassElemDepth_SWIGUpcast, while swigCPtr
  /// keeps the unconverted one for the calls made here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripMassElemDepth(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripMassElemDepth_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripMassElemDepth obj) {
    // Null maps to a HandleRef over IntPtr.Zero, so a null wrapper reaches native code as a zero
    // pointer instead of throwing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }

  public static AECGripMassElemDepth cast(OdRxObject pObj) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGripMassElemDepth_cast(OdRxObject.getCPtr(pObj));
    AECGripMassElemDepth ret = null;
    // Inside a transaction two wrappers share one native pointer: the one built with true goes to
    // the transaction and the one built with false is returned; with no transaction the returned
    // wrapper is built with true.
    if(tr != null) {
      tr.AddObject((AECGripMassElemDepth)Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECGripMassElemDepth)Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECGripMassElemDepth)Helpers.odrxCreateObjectInternal(ptr, true);
    }
    // Checked only after wrapping, so a pending native error is thrown after any transaction
    // registration above has already happened.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // Built with false and never handed to a transaction, unlike the objects from cast and
    // createObject.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemDepth_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemDepth_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemDepth_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripMassElemDepth createObject() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGripMassElemDepth_createObject();
    AECGripMassElemDepth ret = null;
    if(tr != null) {
      tr.AddObject((AECGripMassElemDepth)Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECGripMassElemDepth)Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECGripMassElemDepth)Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result((CyneNix.AECGripMassElemDepth_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts))), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result((CyneNix.AECGripMassElemDepth_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
