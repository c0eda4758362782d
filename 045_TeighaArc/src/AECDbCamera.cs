/*
 * Wraps a native camera object in a managed class and forwards each accessor and curve query to a
 * matching CyneNix function through the stored native handle. The three factories (cast,
 * createObject, CreateAECObject) share one ownership rule. When a memory transaction is current,
 * the transaction receives the owning wrapper and the caller gets a non-owning one over the same
 * pointer. Otherwise the caller's wrapper owns it. After each native call the code checks
 * CyneNix.SWIGPendingException and rethrows any error the native side recorded, so failures
 * surface as managed exceptions once the call returns. Dispose, also reached from the finalizer,
 * deletes the native object at most once and then runs the base cleanup.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbCamera : AECDbGeo {
  /// <summary>
  /// Native pointer this class uses for its own calls. It is kept apart from the upcast pointer
  /// held by the base, and Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock for the native delete in Dispose. With the re-check inside the lock, only
  /// one of a finalizer thread and an explicit Dispose call reaches delete.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// Runs the native cast on the object's pointer, then the managed cast to AECDbCamera on whatever
  /// odrxCreateObjectInternal builds from the result.
  /// </summary>
  public new static AECDbCamera cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbCamera_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbCamera ret = null;
    // With a transaction, two wrappers are made over one pointer. The owning one goes to the
    // transaction, so release follows the transaction rather than the returned wrapper.
    if (mTrans != null) {
      mTrans.AddObject((AECDbCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDbCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      // No transaction: the returned wrapper owns the pointer, and its Dispose or finalizer
      // deletes the native object.
      ret = (AECDbCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Checked only after the wrappers exist, so a recorded native failure throws here instead of
    // handing the caller a result.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Class descriptor wrapped with ownership false, so disposing this wrapper never releases the
  /// descriptor.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbCamera_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Runtime class read through this instance's own handle. Like desc, the wrapper is created
  /// without ownership.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbCamera_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Protocol extension for protocolClass, returned as a plain OdRxObject without ownership.
  /// Callers cast it to the type they expect.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbCamera_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native instance and applies the same transaction ownership rule as cast.
  /// </summary>
  public static AECDbCamera createObject() {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbCamera_createObject();
    AECDbCamera ret = null;
    if (mTrans != null) {
      mTrans.AddObject((AECDbCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDbCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDbCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a raw pointer. The base receives it after conversion by AECDbCamera_SWIGUpcast, together
  /// with cMemoryOwn. This class keeps the unconverted pointer in swigCPtr for calls on its own
  /// native functions.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbCamera(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbCamera_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null object maps to a zero handle, so a null argument reaches the native call as a null
  /// pointer instead of throwing here.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbCamera obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only for wrappers never disposed, because Dispose suppresses finalization.
  /// </summary>
  ~AECDbCamera() {
    Dispose();
  }

  public override void Dispose() {
    // A zero handle skips the release block, so a second Dispose only suppresses finalization and
    // repeats the base cleanup.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Re-tested under the lock because another thread may have released the object between
          // the outer test and the lock. swigCMemOwn is cleared before delete, so a concurrent
          // caller finds nothing left to delete.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDbCamera(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Cleared whether or not this wrapper owned the native object, which makes the outer test
      // fail on any later Dispose.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // swigCMemOwn is inherited, so the base reads the same flag, which is already false when this
    // wrapper owned the object.
    base.Dispose();
  }

  /// <summary>
  /// isClosed and isPeriodic return the native answer unchanged, and they add no checks of their
  /// own.
  /// </summary>
  public override bool isClosed()
  {
    bool ret = CyneNix.AECDbCamera_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic()
  {
    bool ret = CyneNix.AECDbCamera_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int status is cast to OdResult and param is set by the native call. A failing
  /// status is returned, not thrown, so callers must test the result before using param.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param)
  {
    int result = CyneNix.AECDbCamera_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  public override Teigha.Core.OdResult getEndParam(out double param)
  {
    int result = CyneNix.AECDbCamera_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  /// <summary>
  /// pt is handed to the native call through its handle. The return value carries only the status.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt)
  {
    int result = CyneNix.AECDbCamera_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt)
  {
    int result = CyneNix.AECDbCamera_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  /// <summary>
  /// Parameter-to-point mapping. getParamAtPoint below goes the other way and reports the parameter
  /// through out arg1.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1)
  {
    int result = CyneNix.AECDbCamera_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1)
  {
    int result = CyneNix.AECDbCamera_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  /// <summary>
  /// Distance along the curve at param. getParamAtDist is the inverse pair, and both report failure
  /// only through OdResult.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist)
  {
    int result = CyneNix.AECDbCamera_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param)
  {
    int result = CyneNix.AECDbCamera_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  /// <summary>
  /// Point-and-distance conversions in both directions follow the same pattern as the parameter
  /// pair above.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1)
  {
    int result = CyneNix.AECDbCamera_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1)
  {
    int result = CyneNix.AECDbCamera_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  /// <summary>
  /// firstDeriv is passed through its handle. The status tells whether param was usable.
  /// </summary>
  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv)
  {
    int result = CyneNix.AECDbCamera_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  /// <summary>
  /// planarity is an opaque wrapper, and only its native pointer crosses the call.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, SWIGTYPE_p_OdDb__Planarity planarity)
  {
    int result = CyneNix.AECDbCamera_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), SWIGTYPE_p_OdDb__Planarity.getCPtr(planarity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  /// <summary>
  /// Each overload calls its own native entry point: __SWIG_0 takes the extend flag and __SWIG_1
  /// omits it. Which native routine runs therefore depends on whether extend is supplied.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend)
  {
    int result = CyneNix.AECDbCamera_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve)
  {
    int result = CyneNix.AECDbCamera_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  /// <summary>
  /// Declared virtual new, so it hides the base copyFrom instead of overriding it. A call through a
  /// base-typed reference does not reach this method. pSrc goes over as a generic OdRxObject
  /// pointer with no type check here.
  /// </summary>
  public virtual new void copyFrom(Teigha.Core.OdRxObject pSrc) {
    CyneNix.AECDbCamera_copyFrom(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pSrc));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Applies the matrix on the native side and returns its status without further checking.
  /// </summary>
  public override Teigha.Core.OdResult subTransformBy(Teigha.Core.OdGeMatrix3d mFrom)
  {
    int result = CyneNix.AECDbCamera_subTransformBy(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mFrom));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  /// <summary>
  /// Type code reported by the native object as a ushort.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbCamera_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so the pending-exception check is the only way a failure shows.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbCamera_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Input filers report failure through OdResult. The matching Out methods return void and can
  /// fail only by throwing the pending exception.
  /// </summary>
  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int result = CyneNix.AECDbCamera_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECDbCamera_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The DXF pair takes Teigha.TD.OdDbDxfFiler, while the DWG pair takes AECDbDwgFiler.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int result = CyneNix.AECDbCamera_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)result;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbCamera_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The string comes straight from the native call. SetName passes strName to the native side the
  /// same way.
  /// </summary>
  public string GetName() {
    string ret = CyneNix.AECDbCamera_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strName) {
    CyneNix.AECDbCamera_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Zoom and focal lengths are plain doubles read and written natively. No range is enforced here.
  /// </summary>
  public double GetZoomLength() {
    double ret = CyneNix.AECDbCamera_GetZoomLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetZoomLength(double dLength) {
    CyneNix.AECDbCamera_SetZoomLength(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetFocalLength() {
    double ret = CyneNix.AECDbCamera_GetFocalLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFocalLength(double dLength) {
    CyneNix.AECDbCamera_SetFocalLength(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned id wrapper is created with ownership, so its native memory is released by that
  /// wrapper rather than by this camera.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetView() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbCamera_GetView(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetView(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECDbCamera_SetView(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Camera and target path ids use the same ownership as GetView, and their setters pass the id by
  /// handle.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetCameraPath() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbCamera_GetCameraPath(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCameraPath(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECDbCamera_SetCameraPath(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetTargetPath() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbCamera_GetTargetPath(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTargetPath(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECDbCamera_SetTargetPath(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the ids, the point wrapper is created without ownership, so disposing it never releases
  /// the native point it refers to.
  /// </summary>
  public Teigha.Core.OdGePoint3d GetCameraPoint() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.AECDbCamera_GetCameraPoint(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both setters pass the point by handle, and only a pending native error can make them fail
  /// visibly.
  /// </summary>
  public void SetCameraPoint(Teigha.Core.OdGePoint3d pt) {
    CyneNix.AECDbCamera_SetCameraPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint3d GetTargetPoint() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.AECDbCamera_GetTargetPoint(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTargetPoint(Teigha.Core.OdGePoint3d pt) {
    CyneNix.AECDbCamera_SetTargetPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Frame count and rate are ushort values, so they range from 0 to 65535 on the managed side.
  /// </summary>
  public ushort GetFrameCount() {
    ushort ret = CyneNix.AECDbCamera_GetFrameCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameCount(ushort iFrames) {
    CyneNix.AECDbCamera_SetFrameCount(swigCPtr, iFrames);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetFrameRate() {
    ushort ret = CyneNix.AECDbCamera_GetFrameRate(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameRate(ushort iRate) {
    CyneNix.AECDbCamera_SetFrameRate(swigCPtr, iRate);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Boolean flags, each with a matching setter that forwards bOn unchanged.
  /// </summary>
  public bool IsDryRun() {
    bool ret = CyneNix.AECDbCamera_IsDryRun(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDryRun(bool bOn) {
    CyneNix.AECDbCamera_SetIsDryRun(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsCornerDeceleration() {
    bool ret = CyneNix.AECDbCamera_IsCornerDeceleration(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCornerDeceleration(bool bOn) {
    CyneNix.AECDbCamera_SetIsCornerDeceleration(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning opaque wrapper. Its value is usable only by passing it back to native calls
  /// such as SetVideoRegenType.
  /// </summary>
  public SWIGTYPE_p_AECDefs__CameraRegenType GetVideoRegenType() {
    SWIGTYPE_p_AECDefs__CameraRegenType ret = new SWIGTYPE_p_AECDefs__CameraRegenType(CyneNix.AECDbCamera_GetVideoRegenType(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVideoRegenType(SWIGTYPE_p_AECDefs__CameraRegenType eType) {
    CyneNix.AECDbCamera_SetVideoRegenType(swigCPtr, SWIGTYPE_p_AECDefs__CameraRegenType.getCPtr(eType));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The plural getter and singular setter call AECDbCamera_PathsFilled and
  /// AECDbCamera_SetPathFilled respectively.
  /// </summary>
  public bool PathsFilled() {
    bool ret = CyneNix.AECDbCamera_PathsFilled(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPathFilled(bool bFilled) {
    CyneNix.AECDbCamera_SetPathFilled(swigCPtr, bFilled);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both path types come back as owning opaque wrappers, and this class offers only getters for
  /// them.
  /// </summary>
  public SWIGTYPE_p_AECDefs__CameraPathType GetCameraPathType() {
    SWIGTYPE_p_AECDefs__CameraPathType ret = new SWIGTYPE_p_AECDefs__CameraPathType(CyneNix.AECDbCamera_GetCameraPathType(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_AECDefs__CameraPathType GetTargetPathType() {
    SWIGTYPE_p_AECDefs__CameraPathType ret = new SWIGTYPE_p_AECDefs__CameraPathType(CyneNix.AECDbCamera_GetTargetPathType(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates the native object from a block id and then applies the same transaction ownership rule
  /// as cast. Declared new, it hides the base static method of the same name.
  /// </summary>
  public new static AECDbCamera CreateAECObject(Teigha.TD.OdDbObjectId idBlock) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbCamera_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock));
    AECDbCamera ret = null;
    if (mTrans != null) {
      mTrans.AddObject((AECDbCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDbCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDbCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
