/*
 * Exposes a native polygon-vertex grip as a subclass of AECGripProfileVertex. It offers the same
 * factory, cast, type-query and grip-point methods as its base, but they are bound to the
 * AECGripProfilePolygonVertex entry points in CyneNix. Every wrapper made here comes from
 * Helpers.odrxCreateObjectInternal followed by an as-cast. Each forwarding method ends with the
 * SWIGPendingException check before returning.
 */
namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;


public class AECGripProfilePolygonVertex : AECGripProfileVertex {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
  
  /// <summary>
  /// cPtr is upcast through CyneNix before it reaches the base constructor, and is kept as given in
  /// swigCPtr for calls at this level.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripProfilePolygonVertex(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripProfilePolygonVertex_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECGripProfilePolygonVertex obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }

  public new static AECGripProfilePolygonVertex cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECGripProfilePolygonVertex_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripProfilePolygonVertex ret = null;
    // Both wrappers point at the same native object; the ownership flag decides which one releases
    // it, and with a transaction that is the one handed to AddObject.
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripProfilePolygonVertex);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECGripProfilePolygonVertex;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripProfilePolygonVertex;
    }
    // If a native error is pending, the exception is thrown and ret is never returned, but the
    // owning wrapper already added to the transaction stays there.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripProfilePolygonVertex_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // The returned class descriptor is wrapped without ownership, matching desc.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripProfilePolygonVertex_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripProfilePolygonVertex_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native object; the as-cast yields null if the wrapper built for cPtr is not an
  /// AECGripProfilePolygonVertex.
  /// </summary>
  public new static AECGripProfilePolygonVertex createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECGripProfilePolygonVertex_createObject();
    AECGripProfilePolygonVertex ret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripProfilePolygonVertex);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECGripProfilePolygonVertex;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripProfilePolygonVertex;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    // The grip-point vector goes across by pointer, so any change the native side makes is seen in
    // the caller's aPts object; the result wrapper is created owning its native result.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripProfilePolygonVertex_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    // ptBase and vOffset cross as native pointers, and iAffected and iMode as raw uint values,
    // with no managed validation of any of them.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripProfilePolygonVertex_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
