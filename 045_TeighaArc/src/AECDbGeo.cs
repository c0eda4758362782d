/*
 * Exposes a native AEC geometry entity to .NET as AECDbGeo, with most members passing this
 * object's native handle to a matching CyneNix entry point and converting the result back. After
 * most native calls, a failure recorded by CyneNix.SWIGPendingException is rethrown before any
 * value is returned. Wrappers for new native objects either own their pointer or, when a
 * MemoryManager transaction is current, are paired with an owning wrapper handed to that
 * transaction. Curve queries, matrix and ECS access, anchor attachment, geometry-version tracking
 * and a few vb_ forwarding helpers all follow this pattern.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public partial class AECDbGeo : AECDbEntity {
  /// <summary>
  /// Raw native pointer at the AECDbGeo level. Every AECDbGeo-specific native call passes it, and
  /// Dispose replaces it with a zero handle once the object is released.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private global::System.Object locker = new global::System.Object();

  /// <summary>
  /// The base class receives the pointer converted by AECDbGeo_SWIGUpcast, while this class keeps
  /// the unconverted pointer. Each level therefore calls native code with the pointer form it
  /// expects. cMemoryOwn goes to the base constructor and decides whether Dispose deletes the
  /// native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbGeo(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbGeo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a null AECDbGeo to native code. Null maps to a zero handle instead of
  /// failing on obj.swigCPtr.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbGeo obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this object so two disposals cannot both reach delete_AECDbGeo. The
  /// ownership flag is cleared before the delete and the handle is zeroed after it, so a repeated
  /// Dispose skips the native delete. base.Dispose still runs on every call, including repeated
  /// ones.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbGeo(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

/// <summary>
/// Converts any OdRxObject to an AECDbGeo wrapper through the native cast. With a current memory
/// transaction, an owning wrapper over cPtr goes to the transaction and a second wrapper over the
/// same pointer is returned, built with ownership false. Without a transaction, the returned
/// wrapper is built as the owner.
/// </summary>
public static new AECDbGeo cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbGeo_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbGeo ret = null;
    if ((object)mTrans != null) {
      mTrans.AddObject((AECDbGeo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGeo), cPtr, true));
      ret = (AECDbGeo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGeo), cPtr, false);
    } else {
      ret = (AECDbGeo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGeo), cPtr, true);
    }
    // A native failure is recorded instead of crossing into managed code, and this check rethrows
    // it here. That happens after the wrappers above were already created and, in a transaction,
    // after one was added to it.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Static, so it returns the class descriptor for AECDbGeo itself rather than for an instance. The
/// descriptor wrapper is built without ownership.
/// </summary>
public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbGeo_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code for the runtime class of this instance, which can differ from desc() when the
  /// native object is of a derived class.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbGeo_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns whatever object native code finds for protocolClass, wrapped without ownership. The
  /// declared type is OdRxObject, so callers cast to the protocol type they expect.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbGeo_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and applies the same ownership rule as cast. Inside a
  /// transaction, the transaction holds the owning wrapper and the caller gets a non-owning one.
  /// </summary>
  public static new AECDbGeo createObject() {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbGeo_createObject();
    AECDbGeo ret = null;
    if ((object)mTrans != null) {
      mTrans.AddObject((AECDbGeo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGeo), cPtr, true));
      ret = (AECDbGeo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGeo), cPtr, false);
    } else {
      ret = (AECDbGeo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGeo), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the numeric type code that the native entity reports, unchanged.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbGeo_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbGeo_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this entity's fields from pFiler. The native int status is cast straight to OdResult, so
  /// a code with no named enum member still arrives as that raw numeric value.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbGeo_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this entity's fields to pFiler. Failures surface only through the pending-exception
  /// check, since no status is returned.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbGeo_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool isClosed() {
    bool ret = CyneNix.AECDbGeo_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbGeo_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// In the curve queries that follow, the OdResult carries success or failure and out doubles
  /// carry numeric results. Point and vector arguments that receive results are passed by handle,
  /// so native code writes into the caller's existing object. The outputs should only be relied on
  /// when the status reports success.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    int ret = CyneNix.AECDbGeo_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbGeo_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// pt is filled with the start point through its handle, and getEndPoint below works the same way
  /// for the end point.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbGeo_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbGeo_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is a curve parameter and arg1 receives the point. getParamAtPoint performs the reverse
  /// mapping, from point to parameter.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbGeo_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbGeo_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// getDistAtParam and getParamAtDist convert between a curve parameter and a distance in opposite
  /// directions, each reporting status separately.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECDbGeo_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbGeo_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbGeo_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbGeo_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// firstDeriv receives the derivative vector at param through its handle.
  /// </summary>
  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbGeo_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// plane is filled through its handle, and planarity comes back as an out enum value alongside
  /// the status.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    int ret = CyneNix.AECDbGeo_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// This overload passes the extend flag to native code.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    int ret = CyneNix.AECDbGeo_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// This overload omits extend and calls a separate native entry point.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    int ret = CyneNix.AECDbGeo_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Applies mFrom to this entity in native code and returns the status. It is declared virtual
  /// here, not as an override.
  /// </summary>
  public virtual Teigha.Core.OdResult subTransformBy(Teigha.Core.OdGeMatrix3d mFrom) {
    int ret = CyneNix.AECDbGeo_subTransformBy(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mFrom));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The returned matrix wrapper is built with ownership true, so the caller's wrapper is
  /// responsible for releasing it. GetECS differs on this point.
  /// </summary>
  public Teigha.Core.OdGeMatrix3d GetMatrix() {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.AECDbGeo_GetMatrix(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMatrix(Teigha.Core.OdGeMatrix3d mTransform) {
    CyneNix.AECDbGeo_SetMatrix(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mTransform));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The AECECS wrapper is built with ownership false, so disposing it never deletes the native
  /// ECS.
  /// </summary>
  public AECECS GetECS() {
    AECECS ret = new AECECS(CyneNix.AECDbGeo_GetECS(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetECS(AECECS ecs) {
    CyneNix.AECDbGeo_SetECS(swigCPtr, AECECS.getCPtr(ecs));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the same transaction rule as createObject, applied to an OdDbObjectId constructed
  /// directly. In a transaction, the transaction keeps an owning id wrapper and the caller receives
  /// a non-owning one over the same pointer.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetAnchor() {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbGeo_GetAnchor(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if ((object)mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each Attach*Anchor call forwards one object id by handle to its own native entry point. A null
  /// id becomes a zero handle through getCPtr.
  /// </summary>
  public void AttachCurveAnchor(Teigha.TD.OdDbObjectId idCurve) {
    CyneNix.AECDbGeo_AttachCurveAnchor(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AttachNodeAnchor(Teigha.TD.OdDbObjectId idLayoutTool) {
    CyneNix.AECDbGeo_AttachNodeAnchor(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idLayoutTool));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AttachCellAnchor(Teigha.TD.OdDbObjectId idCellLayoutTool) {
    CyneNix.AECDbGeo_AttachCellAnchor(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idCellLayoutTool));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AttachLeaderAnchor(Teigha.TD.OdDbObjectId idLayoutTool) {
    CyneNix.AECDbGeo_AttachLeaderAnchor(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idLayoutTool));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload forwards iCellIndex as well. The overload after it calls a different native
  /// entry point without a cell index.
  /// </summary>
  public void AttachGridAssemblyAnchor(Teigha.TD.OdDbObjectId idGA, ushort iCellIndex) {
    CyneNix.AECDbGeo_AttachGridAssemblyAnchor__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idGA), iCellIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AttachGridAssemblyAnchor(Teigha.TD.OdDbObjectId idGA) {
    CyneNix.AECDbGeo_AttachGridAssemblyAnchor__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idGA));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AttachObjectAnchor(Teigha.TD.OdDbObjectId idEntity) {
    CyneNix.AECDbGeo_AttachObjectAnchor(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEntity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards directly to the native call and takes no arguments beyond this entity.
  /// </summary>
  public void ReleaseAnchor() {
    CyneNix.AECDbGeo_ReleaseAnchor(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload passes fMoveAnchor, while the parameterless overload after it uses a separate
  /// native entry point.
  /// </summary>
  public void Reposition(bool fMoveAnchor) {
    CyneNix.AECDbGeo_Reposition__SWIG_0(swigCPtr, fMoveAnchor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Reposition() {
    CyneNix.AECDbGeo_Reposition__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it acts on every id in aIds with one matrix instead of on this instance. The vector
  /// and the matrix are both passed by handle.
  /// </summary>
  public static void TransformByForAnchor(Teigha.TD.StdVectorOdDbObjectId aIds, Teigha.Core.OdGeMatrix3d mTransform) {
    CyneNix.AECDbGeo_TransformByForAnchor(Teigha.TD.StdVectorOdDbObjectId.getCPtr(aIds), Teigha.Core.OdGeMatrix3d.getCPtr(mTransform));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The four geometry-version calls each make a single native call on this entity. geometryVersion
  /// returns the native string, and setGeometryVersion passes its argument through unchanged.
  /// </summary>
  public void updateGeometryVersion() {
    CyneNix.AECDbGeo_updateGeometryVersion(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string geometryVersion() {
    string ret = CyneNix.AECDbGeo_geometryVersion(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setGeometryVersion(string geomVerGUID) {
    CyneNix.AECDbGeo_setGeometryVersion(swigCPtr, geomVerGUID);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void resetGeometryVersion() {
    CyneNix.AECDbGeo_resetGeometryVersion(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The contour is passed by handle and the native int status is cast to OdResult.
  /// </summary>
  public Teigha.Core.OdResult Resize(Teigha.FacetModeler.Contour2D rCellContour) {
    int ret = CyneNix.AECDbGeo_Resize(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rCellContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Static and given a raw pointer, so it asks native code for the object's class name without
  /// needing a wrapper. The new modifier hides the inherited version for this type.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbGeo_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// The vb_ helpers forward to ordinary members. Those calling this.* dispatch to any override,
/// while those calling base.* go straight to the inherited implementation and skip overrides in
/// AECDbGeo and its subclasses.
/// </summary>
public void vb_gripStatus(Teigha.Core.GripStat status) {
   this.gripStatus(status);
 }
public  Teigha.TD.Visibility vb_visibility() {
   return base.visibility();
 }
public  string vb_material() {
   return base.material();
 }
/// <summary>
/// Virtual, so subclasses may replace it. Its call to this.collisionType() still dispatches to the
/// most derived override.
/// </summary>
public virtual  Teigha.TD.CollisionType vb_collisionType() {
   return this.collisionType();
 }
public  string vb_linetype() {
   return base.linetype();
 }
public  Teigha.Core.LineWeight vb_lineWeight() {
   return base.lineWeight();
 }
/// <summary>
/// The cast calls drawableType as declared on OdGiDrawable. A virtual drawableType still resolves
/// to this object's override.
/// </summary>
public virtual  Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
   return ((Teigha.Core.OdGiDrawable)this).drawableType();
 }
}

}
