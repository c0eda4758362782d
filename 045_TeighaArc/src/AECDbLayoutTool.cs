/*
 * Wraps a native layout-tool object so .NET code can query it as a curve and as a set of layout
 * nodes, each with an index and a transform. Every method passes swigCPtr to a matching CyneNix
 * function, and any error the native side left pending is then thrown as a managed exception. The
 * factories cast and createObject decide who owns the native object, and Dispose frees it only
 * when this wrapper owns it. The vb_ helpers forward to inherited members.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;

/** <group OdAECDbModule_Classes>
*/
public class AECDbLayoutTool : AECDbGeo {
  /// <summary>
  /// Handle to the native object that this wrapper uses for every call. Dispose resets it to zero,
  /// and getCPtr hands it to other wrappers.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbLayoutTool(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbLayoutTool_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base class gets the pointer after the upcast, while this field keeps the pointer as it
    // was passed in, for calls specific to this class.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbLayoutTool obj) {
  // A null wrapper becomes a zero handle, so native code receives a null pointer instead of the
  // call failing on a null reference.
  return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Checking for a zero handle and then clearing it makes a second Dispose, or a Dispose after
    // the finalizer has run, skip the delete and go straight to the base.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so the native object is freed at most once by
          // this wrapper. A wrapper that doesn't own the object only drops its handle.
          swigCMemOwn = false;
          CyneNix.delete_AECDbLayoutTool(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class still runs its own disposal after this one, even when the handle was
      // already zero.
      base.Dispose(disposing);
    }
  }

  public new static AECDbLayoutTool cast(Teigha.Core.OdRxObject pObj) {
    // When a memory transaction is active, ownership of the native result goes to the transaction
    // and not to the caller's wrapper.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbLayoutTool_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbLayoutTool obj = null;
    if (mt != null)
    {
      // This wrapper owns the native object (true) and is registered with the transaction, which
      // frees it when the transaction ends.
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutTool), ret, true) as AECDbLayoutTool);
      // The wrapper given back to the caller does not own the object (false), so disposing it
      // won't free memory the transaction still holds.
      obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutTool), ret, false) as AECDbLayoutTool;
    }
    else
      obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutTool), ret, true) as AECDbLayoutTool;
    // The native call records errors instead of throwing across the interop boundary. This check
    // rethrows such an error here, before a possibly invalid wrapper can be used.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership (false), so disposing the wrapper never
    // deletes it.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbLayoutTool_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbLayoutTool_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result of the protocol query is wrapped without ownership. Its concrete managed type is
    // worked out by odrxCreateObjectInternal.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbLayoutTool_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDbLayoutTool createObject() {
    // Uses the same ownership split as cast: an owning wrapper goes to an active transaction and
    // the caller gets a non-owning one. Otherwise the caller owns the new object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbLayoutTool_createObject();
    AECDbLayoutTool obj = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutTool), ret, true) as AECDbLayoutTool);
      obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutTool), ret, false) as AECDbLayoutTool;
    }
    else
      obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutTool), ret, true) as AECDbLayoutTool;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbLayoutTool_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbLayoutTool_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native side returns a plain int, which is cast to OdResult. The filer goes in by its
    // handle, so a null filer reaches native code as a null pointer.
    int ret = CyneNix.AECDbLayoutTool_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbLayoutTool_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool isClosed() {
    bool ret = CyneNix.AECDbLayoutTool_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbLayoutTool_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdResult getStartParam(out double param) {
    // param is set by the native call through the out argument. The returned OdResult carries the
    // status.
    int ret = CyneNix.AECDbLayoutTool_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbLayoutTool_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getStartPoint(OdGePoint3d pt) {
    // The caller's point object goes in by its native handle and is not copied into a new wrapper.
    int ret = CyneNix.AECDbLayoutTool_getStartPoint(swigCPtr, OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getEndPoint(OdGePoint3d pt) {
    int ret = CyneNix.AECDbLayoutTool_getEndPoint(swigCPtr, OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getPointAtParam(double arg0, OdGePoint3d arg1) {
    int ret = CyneNix.AECDbLayoutTool_getPointAtParam(swigCPtr, arg0, OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getParamAtPoint(OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbLayoutTool_getParamAtPoint(swigCPtr, OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getDistAtParam(double param, out double dist) {
    // getDistAtParam and getParamAtDist convert in opposite directions between curve parameter and
    // distance. Each one reports failure through its OdResult.
    int ret = CyneNix.AECDbLayoutTool_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbLayoutTool_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getDistAtPoint(OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbLayoutTool_getDistAtPoint(swigCPtr, OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getPointAtDist(double arg0, OdGePoint3d arg1) {
    int ret = CyneNix.AECDbLayoutTool_getPointAtDist(swigCPtr, arg0, OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getFirstDeriv(double param, OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbLayoutTool_getFirstDeriv(swigCPtr, param, OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getPlane(OdGePlane plane, out Teigha.TD.Planarity planarity) {
    int ret = CyneNix.AECDbLayoutTool_getPlane(swigCPtr, OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getClosestPointTo(OdGePoint3d givenPoint, OdGePoint3d pointOnCurve, bool extend) {
    // The overload with extend maps to the native function suffixed _0. The overload without it
    // maps to a separate native function, _1.
    int ret = CyneNix.AECDbLayoutTool_getClosestPointTo__SWIG_0(swigCPtr, OdGePoint3d.getCPtr(givenPoint), OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult getClosestPointTo(OdGePoint3d givenPoint, OdGePoint3d pointOnCurve) {
    int ret = CyneNix.AECDbLayoutTool_getClosestPointTo__SWIG_1(swigCPtr, OdGePoint3d.getCPtr(givenPoint), OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public virtual uint GetLayoutNodeCount() {
    // This count bounds the iPos values passed to GetLayoutNodeIndex and GetLayoutNodeTransform.
    uint ret = CyneNix.AECDbLayoutTool_GetLayoutNodeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetLayoutNodeIndex(uint iPos) {
    // Converts a position in the node sequence (iPos) to that node's index, which is the kind of
    // value FindLayoutNode and GetClosestNodeTo work with.
    uint ret = CyneNix.AECDbLayoutTool_GetLayoutNodeIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGeMatrix3d GetLayoutNodeTransform(uint iPos) {
    // The returned matrix wrapper owns its native memory (true), so each call yields an
    // independent object that the caller disposes.
    OdGeMatrix3d ret = new OdGeMatrix3d(CyneNix.AECDbLayoutTool_GetLayoutNodeTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new rather than override, so a call through a base-class reference binds to the
  /// base version and not to this one.
  /// </summary>
  public new bool FindLayoutNode(uint iIndex, OdGeMatrix3d mTrans) {
    // mTrans goes in by handle next to the node index. The bool result reports whether the native
    // call succeeded.
    bool ret = CyneNix.AECDbLayoutTool_FindLayoutNode(swigCPtr, iIndex, OdGeMatrix3d.getCPtr(mTrans));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdResult GetClosestNodeTo(OdGePoint3d ptGivenPoint, out uint iIndex) {
    // iIndex is set through the out argument, and the status comes back in the OdResult.
    int ret = CyneNix.AECDbLayoutTool_GetClosestNodeTo(swigCPtr, OdGePoint3d.getCPtr(ptGivenPoint), out iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and takes a raw pointer, so it can name the native class of any object without a
    // wrapper.
    string ret = CyneNix.AECDbLayoutTool_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void vb_gripStatus(GripStat status) {
    // this.gripStatus dispatches virtually, so an override in a derived class is the one that
    // runs.
    this.gripStatus(status);
  }
  public Teigha.TD.Visibility vb_visibility() {
    // Calling base.visibility binds to the inherited implementation, even if a derived class
    // overrides visibility.
    return base.visibility();
  }
  public string vb_material() {
    return base.material();
  }
  public virtual Teigha.TD.CollisionType vb_collisionType() {
    // Virtual and dispatched through this, so both this method and the collisionType it calls can
    // be replaced in derived classes.
    return this.collisionType();
  }
  public string vb_linetype() {
    return base.linetype();
  }
  public LineWeight vb_lineWeight() {
    return base.lineWeight();
  }
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    // The cast to OdGiDrawable selects that type's drawableType member, and the call still
    // dispatches virtually.
    return ((OdGiDrawable)this).drawableType();
  }
}
}
