/*
 * Binds the native grip handler for a 3D layout grid to a managed AECGrip subclass. The handler
 * can be created or cast from an OdRxObject, asked for its OdRxClass, and asked to report or move
 * its grip points. The class keeps its own native pointer in swigCPtr and hands an upcast copy to
 * the base. cast and createObject register an extra wrapper with the current MemoryTransaction
 * when one is open. After each native call except the constructor's upcast, a pending
 * CyneNix.SWIGPendingException is rethrown.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
using Teigha.Core;

public class AECGripLayoutGrid3d : AECGrip {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Two pointers are kept: the base receives the upcast result, and swigCPtr stores cPtr for this
  /// class's native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripLayoutGrid3d(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripLayoutGrid3d_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Passing null gives a HandleRef over IntPtr.Zero instead of throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripLayoutGrid3d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }
  public static AECGripLayoutGrid3d cast(OdRxObject pObj) {
    MemoryTransaction mg = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripLayoutGrid3d_cast(OdRxObject.getCPtr(pObj));
    AECGripLayoutGrid3d ret = null;
    // The transaction branch builds one wrapper with true for the transaction and returns another
    // with false; otherwise one wrapper with true is returned.
    if (mg != null) {
      mg.AddObject((AECGripLayoutGrid3d)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripLayoutGrid3d)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECGripLayoutGrid3d)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Checked only after ret is built, so a native error discards it and throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutGrid3d_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base so the native call goes through this class's own swigCPtr.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutGrid3d_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result is wrapped with false and left uncast.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutGrid3d_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripLayoutGrid3d createObject() {
    MemoryTransaction mg = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripLayoutGrid3d_createObject();
    AECGripLayoutGrid3d ret = null;
    if (mg != null) {
      mg.AddObject((AECGripLayoutGrid3d)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripLayoutGrid3d)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECGripLayoutGrid3d)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned result object is wrapped with true.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutGrid3d_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ptBase and vOffset go by native handle; iAffected and iMode pass through unchanged.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutGrid3d_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
