/*
 * Wraps a native grip object behind the AECGrip base, forwarding grip calls and runtime type
 * queries to CyneNix and wrapping the native pointers that come back. createObject and cast obtain
 * instances and check the MemoryManager for a current transaction, which decides which of the
 * wrappers is created with the true flag. Each method that calls native code tests
 * CyneNix.SWIGPendingException right after the call and rethrows any error left pending there.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
using Core;

public class AECGripMassElemRadius : AECGrip {
  /// <summary>
  /// This class's own native pointer; the base was given the upcast form instead.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base is built from the pointer as converted by AECGripMassElemRadius_SWIGUpcast, while
  /// swigCPtr keeps the original so native calls here receive this exact type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripMassElemRadius(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripMassElemRadius_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripMassElemRadius obj) {
    // Null becomes a HandleRef over IntPtr.Zero, letting callers pass a null wrapper through to
    // native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }

  public static AECGripMassElemRadius cast(OdRxObject pObj) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGripMassElemRadius_cast(OdRxObject.getCPtr(pObj));
    AECGripMassElemRadius ret = null;
    // In a transaction, one wrapper built with true is added to it and a separate wrapper built
    // with false is returned, both over the same pointer; outside one, the returned wrapper is
    // built with true.
    if(tr != null) {
      tr.AddObject((AECGripMassElemRadius)Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECGripMassElemRadius)Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECGripMassElemRadius)Helpers.odrxCreateObjectInternal(ptr, true);
    }
    // Checked only once wrapping is done, so a native error is raised after any transaction
    // registration.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemRadius_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemRadius_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The result is wrapped with false and typed only as OdRxObject, so callers cast it to the
    // protocol type they asked for.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemRadius_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripMassElemRadius createObject() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGripMassElemRadius_createObject();
    AECGripMassElemRadius ret = null;
    if(tr != null) {
      tr.AddObject((AECGripMassElemRadius)Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECGripMassElemRadius)Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECGripMassElemRadius)Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result((CyneNix.AECGripMassElemRadius_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts))), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    // ptBase, iAffected, vOffset and iMode pass to native code unchanged with no managed checks;
    // the result is wrapped with true.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result((CyneNix.AECGripMassElemRadius_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
