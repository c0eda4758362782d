/*
 * Exposes a native slice-location grip as a direct subclass of AECGrip, with factory, cast,
 * type-query and grip-point methods bound to the AECGripSliceLocation entry points in CyneNix. Its
 * shape matches the profile grips. The constructor splits the pointer between this level and the
 * base, and each forwarding method checks SWIGPendingException before returning.
 */
namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;


public class AECGripSliceLocation : AECGrip {
  /// <summary>
  /// The native pointer for this class as passed to the constructor; the AECGrip base keeps the
  /// upcast form separately.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
  
  /// <summary>
  /// The pointer is converted by AECGripSliceLocation_SWIGUpcast inside the base call, since the
  /// base constructor runs before this body sets swigCPtr.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripSliceLocation(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripSliceLocation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECGripSliceLocation obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }

  public new static AECGripSliceLocation cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECGripSliceLocation_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripSliceLocation ret = null;
    // A current transaction receives an owning wrapper while the caller gets a non-owning one;
    // with no transaction, the returned wrapper owns the native object.
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripSliceLocation);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECGripSliceLocation;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripSliceLocation;
    }
    // Any native error recorded by the cast call is raised here as a managed exception, after the
    // wrappers exist.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripSliceLocation_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native instance for its class through swigCPtr; the result is not owned.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripSliceLocation_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripSliceLocation_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native slice-location grip and returns it under the same ownership rule as
  /// cast.
  /// </summary>
  public new static AECGripSliceLocation createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECGripSliceLocation_createObject();
    AECGripSliceLocation ret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripSliceLocation);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECGripSliceLocation;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripSliceLocation;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// aPts is passed as a pointer to the caller's vector, and the result wrapper is made with
  /// ownership true.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripSliceLocation_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ptBase, vOffset, iAffected and iMode are forwarded unchanged, with no managed check on the two
  /// uint values.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripSliceLocation_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
