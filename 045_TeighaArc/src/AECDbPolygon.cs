/*
 * Wraps a native polygon of the Arc module that acts both as a curve and as a cell layout tool.
 * Each member forwards to a CyneNix entry with the stored handle, then rethrows any native error
 * left pending. Status-returning calls give an OdResult converted from the native int. They
 * deliver results through out parameters, or by writing into point, vector, plane and contour
 * objects the caller passes in. Instances come from createObject, cast or CreateAECObject, which
 * use the current MemoryTransaction to decide which wrapper owns the native object. Layout queries
 * pair node and cell counts with position-indexed lookups of indices and transforms.
 */
namespace Teigha.Arc {


using System;
using System.Runtime.InteropServices;


public class AECDbPolygon : AECDbCellLayoutTool {
  /// <summary>
  /// Native pointer typed as a polygon, kept apart from the upcast pointer held by the base chain.
  /// Dispose sets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn goes to the base, whose swigCMemOwn flag later decides whether Dispose deletes the
  /// native polygon. The base gets the pointer from AECDbPolygon_SWIGUpcast, while this class keeps
  /// cPtr as passed.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbPolygon(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbPolygon_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native entries receive a null pointer rather than this call
  /// failing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbPolygon obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locked on the instance. The owner flag is cleared before delete_AECDbPolygon, so a second
  /// Dispose cannot delete twice. The handle is zeroed even for a non-owning wrapper before
  /// base.Dispose runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbPolygon(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// When a transaction is active, a wrapper that owns the native object is added to it, and a
  /// second, non-owning wrapper over the same pointer is returned. Disposing the returned wrapper
  /// therefore leaves the object alive until the transaction ends. With no transaction, the
  /// returned wrapper owns it. Any pending native error is thrown after the wrappers are built.
  /// </summary>
  public static new AECDbPolygon cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbPolygon_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbPolygon ret = null;
    if ( trans != null ){ trans.AddObject(
      (AECDbPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygon), cPtr, true) ); ret = (AECDbPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygon), cPtr, false); } else {
      ret = (AECDbPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygon), cPtr, true); }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The descriptor is wrapped with ownership false, so disposing it never deletes the native
  /// descriptor. isA does the same for the instance's own class.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbPolygon_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbPolygon_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The extension object is wrapped without a fixed type and without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbPolygon_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new native polygon's ownership follows the same transaction rule as cast.
  /// </summary>
  public static new AECDbPolygon createObject() {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbPolygon_createObject();
    AECDbPolygon ret = null;
    if ( trans != null ){ trans.AddObject(
      (AECDbPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygon), cPtr, true) ); ret = (AECDbPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygon), cPtr, false); } else {
      ret = (AECDbPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygon), cPtr, true); }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbPolygon_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbPolygon_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads fields through the filer's handle and converts the native int status to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbPolygon_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbPolygon_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// isClosed and isPeriodic report the native polygon's answers unchanged.
  /// </summary>
  public override bool isClosed() {
    bool ret = CyneNix.AECDbPolygon_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbPolygon_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// getStartParam and getEndParam return the parameter through an out argument and the outcome as
  /// an OdResult.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    int ret = CyneNix.AECDbPolygon_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbPolygon_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The caller's pt is handed to native code by pointer, and the end point is written into it. The
  /// same pattern holds for every point, vector and plane argument that receives output below.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbPolygon_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbPolygon_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Maps curve parameter arg0 to a point written into arg1. getParamAtPoint goes the other way,
  /// returning the parameter through an out argument.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbPolygon_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbPolygon_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// getDistAtParam, getParamAtDist, getDistAtPoint and getPointAtDist convert among parameter,
  /// distance along the curve and point. Each uses its own native entry and returns scalars through
  /// out arguments.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECDbPolygon_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbPolygon_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbPolygon_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbPolygon_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes the first derivative at param into the supplied vector.
  /// </summary>
  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbPolygon_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Fills the supplied plane and reports planarity through the out argument.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    int ret = CyneNix.AECDbPolygon_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The two overloads reach two separate native entries. This one forwards extend, while the next
  /// one passes no extend flag at all.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    int ret = CyneNix.AECDbPolygon_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    int ret = CyneNix.AECDbPolygon_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Wraps with odrxCreateObjectInternal, which takes no type argument, then casts the wrapper to
  /// AECGeProfile. Ownership follows the current transaction exactly as in createObject.
  /// </summary>
  public AECGeProfile GetProfile() {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbPolygon_GetProfile(swigCPtr);
    AECGeProfile ret = null;
    if ( trans != null ){ trans.AddObject(
      (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) ); ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); } else {
      ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true); }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a polygon from a block id and a polygon style id, both passed by handle. Ownership of
  /// the result follows the current transaction, with an owning wrapper placed in the transaction
  /// when one is active.
  /// </summary>
  public static AECDbPolygon CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idPolygonStyle) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbPolygon_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idPolygonStyle));
    AECDbPolygon ret = null;
    if ( trans != null ){ trans.AddObject(
      (AECDbPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygon), cPtr, true) ); ret = (AECDbPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygon), cPtr, false); } else {
      ret = (AECDbPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygon), cPtr, true); }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetLayoutNodeCount and GetLayoutCellCount come straight from native code as uint.
  /// </summary>
  public override uint GetLayoutNodeCount() {
    uint ret = CyneNix.AECDbPolygon_GetLayoutNodeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetLayoutCellCount() {
    uint ret = CyneNix.AECDbPolygon_GetLayoutCellCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Translates position iPos into a layout node index. GetLayoutCellIndex does the same for cells.
  /// </summary>
  public override uint GetLayoutNodeIndex(uint iPos) {
    uint ret = CyneNix.AECDbPolygon_GetLayoutNodeIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetLayoutCellIndex(uint iPos) {
    uint ret = CyneNix.AECDbPolygon_GetLayoutCellIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The matrix wrapper is created with ownership true, so disposing it releases the native matrix
  /// returned for iPos. GetLayoutCellTransform follows the same rule.
  /// </summary>
  public override Teigha.Core.OdGeMatrix3d GetLayoutNodeTransform(uint iPos) {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.AECDbPolygon_GetLayoutNodeTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdGeMatrix3d GetLayoutCellTransform(uint iPos) {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.AECDbPolygon_GetLayoutCellTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the bounding contour and the contour of cell iIndex into the two Contour2D objects
  /// passed in, and returns the native status.
  /// </summary>
  public override Teigha.Core.OdResult GetCellContour(uint iIndex, Teigha.FacetModeler.Contour2D rCellBoundContour, Teigha.FacetModeler.Contour2D rCellContour) {
    int ret = CyneNix.AECDbPolygon_GetCellContour(swigCPtr, iIndex, Teigha.FacetModeler.Contour2D.getCPtr(rCellBoundContour), Teigha.FacetModeler.Contour2D.getCPtr(rCellContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Reports the index of the cell nearest ptGivenPoint through iIndex. GetClosestNodeTo does the
  /// same for nodes.
  /// </summary>
  public override Teigha.Core.OdResult GetClosestCellTo(Teigha.Core.OdGePoint3d ptGivenPoint, out uint iIndex) {
    int ret = CyneNix.AECDbPolygon_GetClosestCellTo(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptGivenPoint), out iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult GetClosestNodeTo(Teigha.Core.OdGePoint3d ptGivenPoint, out uint iIndex) {
    int ret = CyneNix.AECDbPolygon_GetClosestNodeTo(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptGivenPoint), out iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Reads the native class name from a raw pointer, so no wrapper is needed.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbPolygon_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// vb_gripStatus and vb_collisionType call through this, so overrides apply. vb_visibility,
  /// vb_material, vb_linetype and vb_lineWeight call base directly.
  /// </summary>
  public new void vb_gripStatus(Teigha.Core.GripStat status) {
    this.gripStatus(status);
  }

  public new Teigha.TD.Visibility vb_visibility() {
    return base.visibility();
  }

  public new string vb_material() {
    return base.material();
  }

  public new virtual Teigha.TD.CollisionType vb_collisionType() {
    return this.collisionType();
  }

  public new string vb_linetype() {
    return base.linetype();
  }

  public new Teigha.Core.LineWeight vb_lineWeight() {
    return base.lineWeight();
  }

  /// <summary>
  /// Reaches drawableType through the OdGiDrawable type.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}

}
