/*
 * Wraps a native grip object behind the AECGrip base, sending type queries and grip operations to
 * the matching CyneNix functions and turning each returned native pointer into a managed wrapper.
 * New instances come from createObject, or from cast on an existing OdRxObject; both look up the
 * MemoryManager's current transaction to choose which wrapper gets the true flag. After every
 * native call the code tests CyneNix.SWIGPendingException and rethrows a pending native error.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
using Core;

public class AECGripMassElemHeight : AECGrip {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripMassElemHeight(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripMassElemHeight_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripMassElemHeight obj) {
    // A null argument yields a HandleRef over IntPtr.Zero rather than a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Adds no cleanup of its own and defers entirely to AECGrip.Dispose.
  /// </summary>
  public override void Dispose() {
    base.Dispose();
  }

  public static AECGripMassElemHeight cast(OdRxObject pObj) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGripMassElemHeight_cast(OdRxObject.getCPtr(pObj));
    AECGripMassElemHeight ret = null;
    // With a transaction, the wrapper built with true is registered there and a second wrapper
    // over the same pointer, built with false, is returned; without one, the returned wrapper
    // alone is built with true.
    if(tr != null) {
      tr.AddObject((AECGripMassElemHeight)Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECGripMassElemHeight)Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECGripMassElemHeight)Helpers.odrxCreateObjectInternal(ptr, true);
    }
    // Runs after the wrappers exist, so on a native error the transaction may already hold a
    // wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemHeight_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemHeight_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemHeight_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripMassElemHeight createObject() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGripMassElemHeight_createObject();
    AECGripMassElemHeight ret = null;
    if(tr != null) {
      tr.AddObject((AECGripMassElemHeight)Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECGripMassElemHeight)Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECGripMassElemHeight)Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    // The native result goes into a new SWIGTYPE_p_AECGr__Result built with true, in contrast to
    // the false used for desc, isA and queryX.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result((CyneNix.AECGripMassElemHeight_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts))), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result((CyneNix.AECGripMassElemHeight_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
