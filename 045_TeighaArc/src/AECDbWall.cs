namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>A wall with various behaviors including automatically cleaning up intersecting walls and opening cut line information.</summary>
public class AECDbWall : AECDbGeo {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

/// <summary>
/// Hidden from editors because it takes a raw native pointer. Callers normally get walls from cast,
/// createObject or CreateAECObject, which settle ownership through the memory transaction.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbWall(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbWall_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbWall obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer instead of the
    // wrapper throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the native wall only if this wrapper owns it. The handle is zeroed either way, so a
  /// second Dispose call, or a call on a non-owning wrapper, never deletes the native object twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // The whole release runs under the instance lock, so two threads cannot both see a live handle
    // and both delete it.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          // The ownership flag is cleared before the native delete. If the delete is reached again
          // through the base class, it finds nothing left to free.
          swigCMemOwn = false;
          CyneNix.delete_AECDbWall(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // The base class is disposed even when this handle was already zero, so its own cleanup
      // still runs on every call.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic object into a wall wrapper. The ownership rule is the same one used by
  /// createObject and the other object-returning getters below.
  /// </summary>
  public static AECDbWall cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr p = CyneNix.AECDbWall_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbWall ret = null;
    // While a memory transaction is active, one owning wrapper is registered with the transaction
    // and the caller gets a second, non-owning wrapper. The native object is then released when
    // the transaction ends, and the returned wrapper must not be used after that.
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWall), p, true));
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWall), p, false) as AECDbWall;
    } else {
        // With no transaction, the returned wrapper owns the native object. Disposing it, or
        // finalising it, releases that object.
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWall), p, true) as AECDbWall;
    }
    // Native code records errors instead of throwing across the interop boundary. This check must
    // come right after the native call so the error surfaces here and not in some later, unrelated
    // call.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    global::System.IntPtr ptr = CyneNix.AECDbWall_desc();
    // The class descriptor is wrapped without ownership, so disposing the returned wrapper never
    // frees the shared descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), ptr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::System.IntPtr ptr = CyneNix.AECDbWall_isA(swigCPtr);
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), ptr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The extension object is wrapped without ownership, so disposing the returned wrapper leaves
    // the native object alone.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbWall_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new, unattached native wall. Ownership follows the transaction rule described in
  /// cast.
  /// </summary>
  public static AECDbWall createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr p = CyneNix.AECDbWall_createObject();
    AECDbWall ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWall), p, true));
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWall), p, false) as AECDbWall;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWall), p, true) as AECDbWall;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbWall_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native module-reference routine for this wall and has no other effect on the managed
  /// side.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbWall_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result code is passed back as an OdResult, and a failing result is returned rather
  /// than thrown. Only errors recorded as pending exceptions are thrown.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbWall_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbWall_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool isClosed() {
    bool ret = CyneNix.AECDbWall_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbWall_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The curve queries below all fill their out parameters or the caller-supplied point or vector
  /// objects in place. Success is reported through the returned OdResult, so callers should check
  /// it before using the outputs.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    int ret = CyneNix.AECDbWall_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbWall_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The point passed in is written by native code, so it must be an existing, non-null point
  /// object.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbWall_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbWall_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is a curve parameter, and arg1 is the point that receives the result.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbWall_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbWall_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECDbWall_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbWall_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbWall_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is a distance along the wall, and arg1 is the point that receives the result.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbWall_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbWall_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The plane object is filled in place. The planarity result comes back through the out
  /// parameter.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    int ret = CyneNix.AECDbWall_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// With extend true, the search may use the curve's extension past its end points. The overload
  /// without this argument leaves that choice to the native default.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    int ret = CyneNix.AECDbWall_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    int ret = CyneNix.AECDbWall_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Gets the type of wall segment: straight or an arc.
  /// Returns: The type of wall segment: straight or an arc.
  /// </summary>
  public SegmentType GetType() {
    // This method hides System.Object.GetType. On a variable typed as AECDbWall it returns the
    // segment kind, and the runtime type is reached only by casting to object first.
    int ret = CyneNix.AECDbWall_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native integer is cast straight to SegmentType, so the enum values must match the native
    // numbering.
    return (SegmentType)ret;
  }

  /// <summary>
  /// Gets the "width" (thickness) of the wall from its start to end.
  /// Returns: The width of the wall.
  /// </summary>
  public double GetWidth() {
    double ret = CyneNix.AECDbWall_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the "width" (thickness) of the wall from its start to end.
  /// dWidth: The new width of the wall.
  /// </summary>
  public void SetWidth(double dWidth) {
    CyneNix.AECDbWall_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the "height" of the wall from its start to end.
  /// Returns: The height of the wall.
  /// </summary>
  public double GetHeight() {
    double ret = CyneNix.AECDbWall_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the "height" of the wall from its start to end.
  /// dHeight: The new height of the wall.
  /// </summary>
  public void SetHeight(double dHeight) {
    CyneNix.AECDbWall_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the length of this wall.
  /// Returns: The length of the wall.
  /// </summary>
  public double GetLength() {
    double ret = CyneNix.AECDbWall_GetLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the length of this wall.
  /// dLength: The length of the wall.
  /// </summary>
  public void SetLength(double dLength) {
    // The new length is applied by native code. How the end points move as a result is decided
    // there.
    CyneNix.AECDbWall_SetLength(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the radius of the arc this wall represents.  Only valid for arc segments.
  /// Returns: The radius of the arc.
  /// </summary>
  public double GetArcRadius() {
    // For a straight segment the returned value has no meaning, so check GetType first.
    double ret = CyneNix.AECDbWall_GetArcRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the radius of the arc this wall represents.  Only valid for arc segments.
  /// dRadius: The radius of the arc.
  /// </summary>
  public void SetArcRadius(double dRadius) {
    CyneNix.AECDbWall_SetArcRadius(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the arc center ponnt of the arc this wall represents.  Only valid for arc segments.
  /// Returns: The arc center point.
  /// </summary>
  public Teigha.Core.OdGePoint2d GetArcCenter() {
	// This result is always wrapped as an owning value and never goes through the memory
	// transaction. The caller's wrapper alone frees it.
	Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECDbWall_GetArcCenter(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the start point of this object, optionally using an anchor point to move all points.
  /// vStartPoint: The new start point.
  /// pvAnchorPoint: The anchor point.
  /// </summary>
  public void SetStartPoint(Teigha.Core.OdGePoint2d vStartPoint, Teigha.Core.OdGePoint2d pvAnchorPoint) {
    // Passing an anchor point lets native code move the other points along with the start point.
    // The single-argument overload moves only the start point.
    CyneNix.AECDbWall_SetStartPoint__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(vStartPoint), Teigha.Core.OdGePoint2d.getCPtr(pvAnchorPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets the start point of this object, optionally using an anchor point to move all points.
  /// vStartPoint: The new start point.
  /// </summary>
  public void SetStartPoint(Teigha.Core.OdGePoint2d vStartPoint) {
    CyneNix.AECDbWall_SetStartPoint__SWIG_1(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(vStartPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets the end point of this object, optionally using an anchor point to move all points.
  /// vEndPoint: The new end point.
  /// pvAnchorPoint: The anchor point.
  /// </summary>
  public void SetEndPoint(Teigha.Core.OdGePoint2d vEndPoint, Teigha.Core.OdGePoint2d pvAnchorPoint) {
    // Passing an anchor point lets native code move the other points along with the end point. The
    // single-argument overload moves only the end point.
    CyneNix.AECDbWall_SetEndPoint__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(vEndPoint), Teigha.Core.OdGePoint2d.getCPtr(pvAnchorPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets the end point of this object, optionally using an anchor point to move all points.
  /// vEndPoint: The new end point.
  /// </summary>
  public void SetEndPoint(Teigha.Core.OdGePoint2d vEndPoint) {
    CyneNix.AECDbWall_SetEndPoint__SWIG_1(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(vEndPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the delta angle of the arc this wall represents.  Only valid for arc segments.
  /// Returns: The delta angle of the arc.
  /// </summary>
  public double GetDeltaAngle() {
    double ret = CyneNix.AECDbWall_GetDeltaAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the deltaangle of the arc this wall represents.  Only valid for arc segments.
  /// dAngle: The delta angle of the arc.
  /// </summary>
  public void SetDeltaAngle(double dAngle) {
    // The angle is passed through unchanged, and the unit is whatever the native side uses. The
    // value only has an effect on arc segments.
    CyneNix.AECDbWall_SetDeltaAngle(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets whether this wall is clockwise or counterclockwise.  Valid for arc segments only.
  /// Returns: True if clockwise, false if not.
  /// </summary>
  public bool IsClockwise() {
    bool ret = CyneNix.AECDbWall_IsClockwise(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets whether this wall is clockwise or counterclockwise.  Valid for arc segments only.
  /// bDirection: True if clockwise, false if not.
  /// </summary>
  public void SetIsClockwise(bool bDirection) {
    CyneNix.AECDbWall_SetIsClockwise(swigCPtr, bDirection);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets which direction this wall is centered about.
  /// Returns: The wall justification.
  /// </summary>
  public WallJustification GetJustification() {
    int ret = CyneNix.AECDbWall_GetJustification(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (WallJustification)ret;
  }

  /// <summary>
  /// Sets which direction this wall is centered about.
  /// eJustification: The wall justification.
  /// </summary>
  public void SetJustification(WallJustification eJustification) {
    // The enum is sent as its integer value, so WallJustification must keep the native numbering.
    CyneNix.AECDbWall_SetJustification(swigCPtr, (int)eJustification);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the distance from the end point this wall is trimmed.
  /// Returns: The cleanup distance.
  /// </summary>
  public double GetCleanupRadius() {
    double ret = CyneNix.AECDbWall_GetCleanupRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the distance from the end point this wall is trimmed.
  /// dCleanupRadius: The cleanup distance.
  /// </summary>
  public void SetCleanupRadius(double dCleanupRadius) {
    // The radius is measured from the end point. UseAutomaticCleanups decides whether it is
    // applied at all.
    CyneNix.AECDbWall_SetCleanupRadius(swigCPtr, dCleanupRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the blockref that defines how walls intersecting this wall are trimmed.
  /// Returns: A blockref that defines the trim shape.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetCleanupGroupDef() {
    // An object id is returned by value from native code. It is wrapped under the same transaction
    // ownership rule as objects.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr p = CyneNix.AECDbWall_GetCleanupGroupDef(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
  	    mt.AddObject(new Teigha.TD.OdDbObjectId(p, true));
        ret = new Teigha.TD.OdDbObjectId(p, false);
    } else {
        ret = new Teigha.TD.OdDbObjectId(p, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the blockref that defines how walls intersecting this wall are trimmed.
  /// idCleanupGroup: A blockref that defines the trim shape.
  /// </summary>
  public void SetCleanupGroupDef(Teigha.TD.OdDbObjectId idCleanupGroup) {
    CyneNix.AECDbWall_SetCleanupGroupDef(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idCleanupGroup));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the position of the wall cleanup graph line: center, exterior, or interior.
  /// Returns: The cleanup position.
  /// </summary>
  public WallGraphLinePosition GetGraphLinePosition() {
    int ret = CyneNix.AECDbWall_GetGraphLinePosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (WallGraphLinePosition)ret;
  }

  /// <summary>
  /// Sets the position of the wall cleanup graph line: center, exterior, or interior.
  /// ePosition: The cleanup position.
  /// </summary>
  public void SetGraphLinePosition(WallGraphLinePosition ePosition) {
    // The enum is sent as its integer value, so WallGraphLinePosition must keep the native
    // numbering.
    CyneNix.AECDbWall_SetGraphLinePosition(swigCPtr, (int)ePosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets whether automatic cleanups of intersecting walls are used or the specified cleanup radius and trim shape.
  /// Returns: Whether automatic cleanup is used.
  /// </summary>
  public bool UseAutomaticCleanups() {
    bool ret = CyneNix.AECDbWall_UseAutomaticCleanups(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets whether automatic cleanups of intersecting walls are used or the specified cleanup radius and trim shape.
  /// bAutoCleanup: Whether automatic cleanup is used.
  /// </summary>
  public void SetAutomaticCleanups(bool bAutoCleanup) {
    // When automatic cleanups are on, the cleanup radius and trim shape set through the other
    // methods are not the ones used.
    CyneNix.AECDbWall_SetAutomaticCleanups(swigCPtr, bAutoCleanup);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the top cut line associated with this wall.
  /// Returns: The top cut line.
  /// </summary>
  public AECWallCutLine GetTopCutLine() {
    // The cut line belongs to the wall. The wrapper returned here follows the transaction rule, so
    // it may become unusable when the transaction ends.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr p = CyneNix.AECDbWall_GetTopCutLine(swigCPtr);
    AECWallCutLine ret = null;
    if (mt != null) {
  	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallCutLine);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECWallCutLine;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallCutLine;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates the specified top cut line for the wall.  The wall will take ownership of the cut line and
  /// delete it when needed.  If a cut line already exists then the old value is returned.
  /// Returns: The created top cut line that is now associated with the wall.
  /// </summary>
  public AECWallCutLine CreateTopCutLine() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // If a top cut line already exists, the existing one is returned instead of a new one being
    // created.
    global::System.IntPtr p = CyneNix.AECDbWall_CreateTopCutLine(swigCPtr);
    AECWallCutLine ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallCutLine);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECWallCutLine;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallCutLine;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the top cut line from the wall and deletes it (if it exists).
  /// </summary>
  public void RemoveTopCutLine() {
    // Wrappers obtained earlier from GetTopCutLine or CreateTopCutLine refer to a cut line that
    // this call deletes, so they should not be used afterwards.
    CyneNix.AECDbWall_RemoveTopCutLine(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the bottom cut line associated with this wall.
  /// Returns: The bottom cut line.
  /// </summary>
  public AECWallCutLine GetBottomCutLine() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr p = CyneNix.AECDbWall_GetBottomCutLine(swigCPtr);
    AECWallCutLine ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallCutLine);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECWallCutLine;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallCutLine;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates the specified bottom cut line for the wall.  The wall will take ownership of the cut line and
  /// delete it when needed.  If a cut line already exists then the old value is returned.
  /// Returns: The created bottom cut line that is now associated with the wall.
  /// </summary>
  public AECWallCutLine CreateBottomCutLine() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // If a bottom cut line already exists, the existing one is returned instead of a new one being
    // created.
    global::System.IntPtr p = CyneNix.AECDbWall_CreateBottomCutLine(swigCPtr);
    AECWallCutLine ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallCutLine);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECWallCutLine;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallCutLine;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the bottom cut line from the wall and deletes it (if it exists).
  /// </summary>
  public void RemoveBottomCutLine() {
    // Wrappers obtained earlier from GetBottomCutLine or CreateBottomCutLine refer to a cut line
    // that this call deletes, so they should not be used afterwards.
    CyneNix.AECDbWall_RemoveBottomCutLine(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the number of style overriders applied to this wall.
  /// Returns: The style override count.
  /// </summary>
  public uint GetStyleOverrideCount() {
    uint ret = CyneNix.AECDbWall_GetStyleOverrideCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the style override at the specified index.
  /// iIndex: Index of the style override.
  /// Returns: The style override at the specified index.
  /// </summary>
  public AECWallStyleOverride GetStyleOverrideByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Valid indexes run from 0 to GetStyleOverrideCount() minus 1. For example, a count of 3
    // allows 0, 1 and 2.
    global::System.IntPtr p = CyneNix.AECDbWall_GetStyleOverrideByIndex(swigCPtr, iIndex);
    AECWallStyleOverride ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallStyleOverride);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECWallStyleOverride;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallStyleOverride;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an array of all style overrides.
  /// Returns: Array containing all style overrides.
  /// </summary>
  public AECImpArray GetStyleOverrides() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The array is a fresh wrapper under the transaction rule. Items taken from it follow their
    // own wrapping.
    global::System.IntPtr p = CyneNix.AECDbWall_GetStyleOverrides(swigCPtr);
    AECImpArray ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECImpArray);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECImpArray;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the number of wall interference definitions found on this wall.
  /// Returns: Number of interferences.
  /// </summary>
  public uint GetInterferenceCount() {
    uint ret = CyneNix.AECDbWall_GetInterferenceCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets a specific wall interference definition for the wall.
  /// iIndex: Index of the interference to retrieve.
  /// Returns: The interference with the specified index.
  /// </summary>
  public AECWallInterference GetInterferenceByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Valid indexes run from 0 to GetInterferenceCount() minus 1.
    global::System.IntPtr p = CyneNix.AECDbWall_GetInterferenceByIndex(swigCPtr, iIndex);
    AECWallInterference ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallInterference);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECWallInterference;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallInterference;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets an array containing all wall interference definitions.
  /// Returns: Array containing all wall interferences.
  /// </summary>
  public AECImpArray GetInterferences() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr p = CyneNix.AECDbWall_GetInterferences(swigCPtr);
    AECImpArray ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECImpArray);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECImpArray;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the number of intersecting/abutting wall merge definitions cached on this wall.
  /// Returns: Number of wall merge definitions.
  /// </summary>
  public uint GetMergeInfoCount() {
    uint ret = CyneNix.AECDbWall_GetMergeInfoCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the wall merge info at the specified index.
  /// iIndex: Index of merge info to retrieve.
  /// Returns: The merge info at the specified index.
  /// </summary>
  public AECWallMergeInfo GetMergeInfoByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Valid indexes run from 0 to GetMergeInfoCount() minus 1.
    global::System.IntPtr p = CyneNix.AECDbWall_GetMergeInfoByIndex(swigCPtr, iIndex);
    AECWallMergeInfo ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallMergeInfo);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECWallMergeInfo;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallMergeInfo;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets an array containing all wall merge definitions.
  /// Returns: Array of merge definitions.
  /// </summary>
  public AECImpArray GetMergeInfos() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr p = CyneNix.AECDbWall_GetMergeInfos(swigCPtr);
    AECImpArray ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECImpArray);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECImpArray;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the number of custom geometries attached to this wall.
  /// Returns: The numbner of custom geometries.
  /// </summary>
  public uint GetCustomGeometryCount() {
    uint ret = CyneNix.AECDbWall_GetCustomGeometryCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the custom geometry at the specified index.
  /// iIndex: Index of the custom geometry to retrieve.
  /// Returns: The custom geometry at the specified index.
  /// </summary>
  public AECWallCustomGeometry GetCustomGeometryByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Valid indexes run from 0 to GetCustomGeometryCount() minus 1.
    global::System.IntPtr p = CyneNix.AECDbWall_GetCustomGeometryByIndex(swigCPtr, iIndex);
    AECWallCustomGeometry ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallCustomGeometry);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECWallCustomGeometry;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallCustomGeometry;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an array containing all custom geometries.
  /// Returns: Array containing all custom geometries.
  /// </summary>
  public AECImpArray GetCustomGeometries() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr p = CyneNix.AECDbWall_GetCustomGeometries(swigCPtr);
    AECImpArray ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECImpArray);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECImpArray;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the number of modifier definitions attached to this wall.
  /// Returns: The number of modifier definitions.
  /// </summary>
  public uint GetModifierCount() {
    uint ret = CyneNix.AECDbWall_GetModifierCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the wallmodifier at the specified index.
  /// iIndex: Index of the wall modifier to retrieve.
  /// Returns: The wall modifier at the specified index.
  /// </summary>
  public AECWallModifier GetModifierByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Valid indexes run from 0 to GetModifierCount() minus 1.
    global::System.IntPtr p = CyneNix.AECDbWall_GetModifierByIndex(swigCPtr, iIndex);
    AECWallModifier ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallModifier);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECWallModifier;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallModifier;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets all modifierdefinitions for this wall.
  /// Returns: Array containing all modifiers.
  /// </summary>
  public AECImpArray GetModifiers() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr p = CyneNix.AECDbWall_GetModifiers(swigCPtr);
    AECImpArray ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECImpArray);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECImpArray;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the number of height overriders applied to this wall.
  /// Returns: The comp overrides count.
  /// </summary>
  public uint GetCompOverridesCount() {
    uint ret = CyneNix.AECDbWall_GetCompOverridesCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the comp override at the specified index.
  /// iIndex: Index of the comp override.
  /// Returns: Comp override at the specified index.
  /// </summary>
  public AECWallCompOverride GetCompOverrideByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Valid indexes run from 0 to GetCompOverridesCount() minus 1.
    global::System.IntPtr p = CyneNix.AECDbWall_GetCompOverrideByIndex(swigCPtr, iIndex);
    AECWallCompOverride ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallCompOverride);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECWallCompOverride;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECWallCompOverride;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets all comp overrides.
  /// Returns: Array containing all comp overrides.
  /// </summary>
  public AECImpArray GetCompOverrides() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr p = CyneNix.AECDbWall_GetCompOverrides(swigCPtr);
    AECImpArray ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECImpArray);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, false) as AECImpArray;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(p, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a wall.
  /// idBlock: The block reference to the block containing the wall.
  /// idWallStyle: Optional wall style to use.  If not defined, the default wall style for the drawing is used.
  /// Returns: The created wall.
  /// </summary>
  public static AECDbWall CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idWallStyle) {
    // Creates a wall in the given block using the given style. The result follows the transaction
    // rule from cast.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Both ids are passed through as they are. A null id reaches native code as a null pointer.
    global::System.IntPtr p = CyneNix.AECDbWall_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idWallStyle));
    AECDbWall ret = null;
    if (mt != null) {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWall), p, true));
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWall), p, false) as AECDbWall;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWall), p, true) as AECDbWall;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets both end points and the bulge in one call. The overload without a bulge leaves that value
  /// to the native default.
  /// </summary>
  public void Set(Teigha.Core.OdGePoint2d ptStart, Teigha.Core.OdGePoint2d ptEnd, double dBulge) {
    CyneNix.AECDbWall_Set__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart), Teigha.Core.OdGePoint2d.getCPtr(ptEnd), dBulge);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Set(Teigha.Core.OdGePoint2d ptStart, Teigha.Core.OdGePoint2d ptEnd) {
    CyneNix.AECDbWall_Set__SWIG_1(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart), Teigha.Core.OdGePoint2d.getCPtr(ptEnd));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Replaces the wall's settings with the values taken from its current style.
  /// </summary>
  public void SetDefaultsFromStyle() {
    CyneNix.AECDbWall_SetDefaultsFromStyle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw native pointer rather than this instance, so it can report the native class name
  /// before any wrapper exists.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbWall_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vb_ members below each forward to the member of the same meaning, with no logic of their
  /// own.
  /// </summary>
  public void vb_gripStatus(Teigha.Core.GripStat status) { this.gripStatus(status); }
  public Teigha.TD.Visibility vb_visibility() { return visibility(); }
  public string vb_material() { return material(); }
  public virtual Teigha.TD.CollisionType vb_collisionType() { return collisionType(); }
  public string vb_linetype() { return linetype(); }
  /// <summary>
  /// Goes through base explicitly, so it always reaches the inherited lineWeight even if this class
  /// gets its own.
  /// </summary>
  public Teigha.Core.LineWeight vb_lineWeight() { return base.lineWeight(); }
  /// <summary>
  /// The cast to OdGiDrawable selects that type's drawableType implementation.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return ((Teigha.Core.OdGiDrawable)this).drawableType(); }

}

}
