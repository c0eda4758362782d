/*
 * Wraps a native grip object from the AEC grip family, passing every operation to a CyneNix entry
 * point together with the held native pointer. Instances come from createObject or cast, and these
 * decide who owns the native object by checking whether a MemoryTransaction is current. desc, isA
 * and queryX hand back wrappers that do not own what they point to. The two grip methods forward
 * their arguments and return a result handle that is marked as owner. Each of these methods checks
 * for a pending native exception after its call and rethrows it in managed code.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;
using global::Teigha.Core;

public class AECGripClipVolumeSubDivision : AECGrip {
  /// <summary>
  /// Pointer typed as this class, kept apart from the upcast pointer given to AECGrip; it is the
  /// handle passed to every CyneNix call made by this class.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by the upcast entry, so AECGrip calls use their
  /// own view of the same object; cMemoryOwn is passed on unchanged.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripClipVolumeSubDivision(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripClipVolumeSubDivision_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripClipVolumeSubDivision obj) {
    // A null wrapper becomes a HandleRef over IntPtr.Zero, so native code receives a null pointer
    // rather than this line throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  
  public override void Dispose() {
    base.Dispose();
  }
  

  public static AECGripClipVolumeSubDivision cast(OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripClipVolumeSubDivision_cast(OdRxObject.getCPtr(pObj));
    global::Teigha.Arc.AECGripClipVolumeSubDivision ret = null;
    // With a transaction open, two wrappers share the same cPtr: the owning one (true) is
    // registered with the transaction and the non-owning one (false) goes to the caller, so the
    // object's lifetime follows the transaction rather than the returned wrapper.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((global::Teigha.Arc.AECGripClipVolumeSubDivision)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (global::Teigha.Arc.AECGripClipVolumeSubDivision)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (global::Teigha.Arc.AECGripClipVolumeSubDivision)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Native errors are recorded instead of thrown across the boundary; this check turns a
    // recorded error into a managed exception before ret is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // Built with ownership false, so the caller's wrapper does not hold the class descriptor it
    // points to.
    OdRxClass ret = (OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeSubDivision_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeSubDivision_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripClipVolumeSubDivision_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripClipVolumeSubDivision createObject() {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripClipVolumeSubDivision_createObject();
    global::Teigha.Arc.AECGripClipVolumeSubDivision ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((global::Teigha.Arc.AECGripClipVolumeSubDivision)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (global::Teigha.Arc.AECGripClipVolumeSubDivision)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (global::Teigha.Arc.AECGripClipVolumeSubDivision)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    // The raw result pointer is wrapped with ownership true, making the new
    // SWIGTYPE_p_AECGr__Result the holder of that native result.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeSubDivision_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeSubDivision_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
