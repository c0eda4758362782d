/*
 * Wraps a native grip object behind the AECGrip base, forwarding grip operations and type queries
 * to CyneNix and turning each returned native pointer into a managed wrapper. Instances come from
 * createObject or cast, which read the MemoryManager's current transaction to decide which wrapper
 * is built with the true flag. After each native call the code tests CyneNix.SWIGPendingException
 * and rethrows whatever error the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
using Core;

public class AECGripMassElemWidth : AECGrip {
  /// <summary>
  /// Native pointer of this exact type; the base was handed the upcast pointer instead.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// AECGripMassElemWidth_SWIGUpcast converts the pointer passed to the base, while swigCPtr holds
  /// the unconverted one for calls made here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripMassElemWidth(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripMassElemWidth_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripMassElemWidth obj) {
    // Null maps to a HandleRef over IntPtr.Zero, so native code receives a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }

  public static AECGripMassElemWidth cast(OdRxObject pObj) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGripMassElemWidth_cast(OdRxObject.getCPtr(pObj));
    AECGripMassElemWidth ret = null;
    if(tr != null) {
      tr.AddObject((AECGripMassElemWidth)Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECGripMassElemWidth)Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECGripMassElemWidth)Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemWidth_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemWidth_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Wrapped with false and returned as a plain OdRxObject, which the caller must cast to the
    // requested protocol type.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemWidth_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripMassElemWidth createObject() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGripMassElemWidth_createObject();
    AECGripMassElemWidth ret = null;
    // With a transaction, the wrapper built with true is added to it and a second wrapper over the
    // same pointer, built with false, is returned; without one, only the returned wrapper exists
    // and it is built with true.
    if(tr != null) {
      tr.AddObject((AECGripMassElemWidth)Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECGripMassElemWidth)Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECGripMassElemWidth)Helpers.odrxCreateObjectInternal(ptr, true);
    }
    // Checked after wrapping, so a native error surfaces after any transaction registration.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result((CyneNix.AECGripMassElemWidth_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts))), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    // All arguments pass to native code unchanged, and the result is wrapped with true.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result((CyneNix.AECGripMassElemWidth_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
