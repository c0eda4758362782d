/*
 * Gives managed code access to a native AEC grip object by forwarding each call, with the stored
 * handle, to a matching CyneNix function. Construction goes through createObject, or through cast
 * for an existing OdRxObject. Both register an owning wrapper with the current MemoryTransaction
 * when one exists, and otherwise return the owning wrapper directly. Class lookups through desc,
 * isA and queryX produce non-owning wrappers. Grip point queries and moves return a freshly owned
 * result handle, and every one of these methods converts a pending native error into a thrown
 * exception.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;
using global::Teigha.Core;

public class AECGripDisplayThemeCorner : AECGrip {
  /// <summary>
  /// The handle every CyneNix call in this class receives; it holds the un-upcast address passed to
  /// the constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Two views of one native object are kept: the upcast one inside AECGrip and the original cPtr
  /// here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripDisplayThemeCorner(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripDisplayThemeCorner_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripDisplayThemeCorner obj) {
    // A null argument yields IntPtr.Zero wrapped in a HandleRef, which native callees see as a
    // null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  
  public override void Dispose() {
    base.Dispose();
  }
  

  public static AECGripDisplayThemeCorner cast(OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripDisplayThemeCorner_cast(OdRxObject.getCPtr(pObj));
    global::Teigha.Arc.AECGripDisplayThemeCorner ret = null;
    // One native object, two wrappers: the owning copy is handed to the transaction so that it
    // releases it, and the caller's copy is non-owning, which stops the caller from freeing the
    // object as well.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((global::Teigha.Arc.AECGripDisplayThemeCorner)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (global::Teigha.Arc.AECGripDisplayThemeCorner)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (global::Teigha.Arc.AECGripDisplayThemeCorner)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // The native side leaves errors pending rather than unwinding through managed frames; Retrieve
    // rethrows them here.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // No instance is needed; the class descriptor is fetched statically and wrapped without
    // ownership.
    OdRxClass ret = (OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripDisplayThemeCorner_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripDisplayThemeCorner_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripDisplayThemeCorner_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripDisplayThemeCorner createObject() {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripDisplayThemeCorner_createObject();
    global::Teigha.Arc.AECGripDisplayThemeCorner ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((global::Teigha.Arc.AECGripDisplayThemeCorner)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (global::Teigha.Arc.AECGripDisplayThemeCorner)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (global::Teigha.Arc.AECGripDisplayThemeCorner)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    // aPts is passed by its native handle and the native call works on that same vector; the
    // returned Result is wrapped as owned.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripDisplayThemeCorner_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripDisplayThemeCorner_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
