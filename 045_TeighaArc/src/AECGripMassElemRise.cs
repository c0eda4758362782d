/*
 * Wraps a native grip object behind the AECGrip base, sending its grip and type-query calls to the
 * matching CyneNix functions and wrapping each native pointer that comes back. Instances are made
 * by createObject or by cast, and both ask the MemoryManager for the current transaction to choose
 * which wrapper is built with true. Every call into native code is followed by a test of
 * CyneNix.SWIGPendingException that rethrows a pending native error.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
using Core;

public class AECGripMassElemRise : AECGrip {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer converted by AECGripMassElemRise_SWIGUpcast, and swigCPtr keeps
  /// the unconverted pointer for this class's native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripMassElemRise(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripMassElemRise_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripMassElemRise obj) {
    // A null wrapper gives a HandleRef over IntPtr.Zero instead of a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }

  public static AECGripMassElemRise cast(OdRxObject pObj) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGripMassElemRise_cast(OdRxObject.getCPtr(pObj));
    AECGripMassElemRise ret = null;
    // When a transaction is active, the transaction gets a wrapper built with true and the caller
    // gets another over the same pointer built with false; otherwise the caller's wrapper is built
    // with true.
    if(tr != null) {
      tr.AddObject((AECGripMassElemRise)Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECGripMassElemRise)Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECGripMassElemRise)Helpers.odrxCreateObjectInternal(ptr, true);
    }
    // Tested after wrapping, so any transaction registration above has already happened when a
    // native error is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemRise_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Wrapped with false and not registered with any transaction.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemRise_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemRise_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripMassElemRise createObject() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGripMassElemRise_createObject();
    AECGripMassElemRise ret = null;
    if(tr != null) {
      tr.AddObject((AECGripMassElemRise)Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECGripMassElemRise)Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECGripMassElemRise)Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    // The native result is stored in a new SWIGTYPE_p_AECGr__Result built with true; pContext and
    // aPts cross as their native handles.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result((CyneNix.AECGripMassElemRise_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts))), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    // Arguments go to native code as given, with no managed range or null checks on ptBase,
    // iAffected, vOffset or iMode.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result((CyneNix.AECGripMassElemRise_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
