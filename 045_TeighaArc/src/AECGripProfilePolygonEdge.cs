/*
 * Exposes a native polygon-edge grip as a subclass of AECGripProfileEdge, repeating that class's
 * pattern against the AECGripProfilePolygonEdge entry points in CyneNix. Because the base
 * constructor upcasts the pointer again, the object carries one HandleRef per level of the
 * hierarchy, each typed for its own level. The overrides of isA, queryX and the grip-point methods
 * replace the edge versions, so calls through an AECGripProfileEdge reference reach the
 * polygon-edge entry points.
 */
namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;


public class AECGripProfilePolygonEdge : AECGripProfileEdge {
  /// <summary>
  /// Separate from the field of the same name in AECGripProfileEdge, which is private there; this
  /// one holds the pointer before upcasting and is used by every CyneNix call in this class.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripProfilePolygonEdge(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripProfilePolygonEdge_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECGripProfilePolygonEdge obj) {
    // Null maps to a HandleRef over IntPtr.Zero, so a null argument reaches native code as a null
    // pointer instead of failing in managed code.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Adds no work of its own; releasing native memory is left to the base chain.
  /// </summary>
  public override void Dispose() {
    base.Dispose();
  }

  public new static AECGripProfilePolygonEdge cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECGripProfilePolygonEdge_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripProfilePolygonEdge ret = null;
    // The transaction receives the owning wrapper and the caller a second, non-owning wrapper over
    // the same cPtr; outside a transaction the single returned wrapper owns it.
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripProfilePolygonEdge);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECGripProfilePolygonEdge;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripProfilePolygonEdge;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The static descriptor is wrapped with ownership false, so disposing it does not release the
    // native class object.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripProfilePolygonEdge_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Queries the instance through swigCPtr, so the answer reflects the native object's actual
    // class rather than this static type.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripProfilePolygonEdge_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripProfilePolygonEdge_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECGripProfilePolygonEdge createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECGripProfilePolygonEdge_createObject();
    AECGripProfilePolygonEdge ret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripProfilePolygonEdge);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECGripProfilePolygonEdge;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGripProfilePolygonEdge;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripProfilePolygonEdge_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripProfilePolygonEdge_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
