/*
 * Wraps a native stair object for managed callers: every member forwards to an AECDbStair_ entry
 * point in CyneNix, passing the native pointer held in swigCPtr, and right after each call
 * rethrows any exception the native side left pending. Factories such as createObject, cast and
 * the Create* methods wrap a returned native pointer. When the memory manager has a current
 * transaction, they register an owning wrapper with it and give the caller a second, non-owning
 * wrapper over the same pointer. Dispose deletes the native object only while this wrapper still
 * owns it. No stair data is kept on the managed side: every getter reads from, and every setter
 * writes to, the native object.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// AECDbStair extends AECDbGeo. The overrides below (isA, queryX, DXF filing and the curve queries)
/// replace the inherited members with stair-specific native calls. Any member not overridden here
/// still resolves to the AECDbGeo implementation.
/// </summary>
public class AECDbStair : AECDbGeo {
  /// <summary>
  /// Pointer passed to every AECDbStair_ call in this class. Wrapping it in HandleRef keeps this
  /// managed wrapper reachable until each native call returns. Dispose replaces it with a zero
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer after AECDbStair_SWIGUpcast converts it for the base type,
  /// while swigCPtr keeps cPtr as given. The two must stay apart, because the stair-specific calls
  /// here are handed swigCPtr. cMemoryOwn goes to the base, and Dispose later reads swigCMemOwn to
  /// decide whether to delete. EditorBrowsable Never hides the constructor from IntelliSense.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbStair(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbStair_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Yields the handle that native calls expect for a stair argument. For a null stair it returns a
  /// HandleRef around IntPtr.Zero, so native code receives a null pointer instead of the managed
  /// side throwing NullReferenceException. After Dispose it returns the zeroed handle as well.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbStair obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance, so concurrent Dispose calls on one wrapper run one after
  /// the other. Example: an owning wrapper disposed twice calls delete_AECDbStair once. The second
  /// call finds a zero handle, skips the delete and goes straight to base.Dispose, so base.Dispose
  /// runs on both calls.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A non-owning wrapper, such as the one handed back inside a memory transaction, skips the
        // delete and only drops its pointer.
        if(swigCMemOwn) {
          // The flag is cleared before the delete. If delete_AECDbStair throws, a later Dispose
          // therefore does not try to delete the same pointer again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbStair(swigCPtr);
        }
        // A zero handle marks the wrapper as released. getCPtr then returns it, and any further
        // native call on this instance passes a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs on every call, whether or not this level had anything to release.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks native code to cast pObj to a stair, then wraps the resulting pointer as AECDbStair. The
  /// same two-branch ownership scheme recurs in every factory and object-returning getter below.
  /// </summary>
  public static AECDbStair cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbStair ret = null;
    if (autoTransac != null) {
          // The wrapper given to the transaction is created with ownership true. The wrapper
          // returned on the next line shares cPtr with ownership false, so disposing the caller's
          // object does not delete the native stair.
          autoTransac.AddObject((AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true));
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, false);
        }
        else
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true);

    // Native errors are stored as pending rather than thrown across the boundary. This line turns
    // a stored error into a managed exception, and every method here repeats the check right after
    // its native call.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static lookup of the stair type's class descriptor. It is wrapped with false as the ownership
  /// argument, the same value used for the non-owning wrappers returned inside a transaction.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbStair_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the static desc, this asks the object behind swigCPtr, so it reports that object's
  /// runtime class. Ownership argument is false, as in desc.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbStair_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up an extension object for protocolClass on the native stair. The result goes through
  /// odrxCreateObjectInternal with no target type, so the caller receives a plain OdRxObject and
  /// must cast it to use it.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbStair_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native stair without arguments. Ownership of the result follows the transaction rule
  /// described at cast.
  /// </summary>
  public static AECDbStair createObject() {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_createObject();
    AECDbStair ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true));
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, false);
        }
        else
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code as a raw ushort. It is not mapped to any enum here.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbStair_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call returns nothing, so a failure can only surface through the pending-exception
  /// check.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbStair_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this stair's fields from pFiler into the native object. The int status is cast to
  /// OdResult; C# enum casts do not validate, so an unlisted code still comes back as an OdResult
  /// value rather than throwing.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbStair_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes the stair's fields to pFiler. With no return value, any failure shows only as the
  /// pending exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbStair_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both isClosed and isPeriodic answer from the native stair's own implementation rather than
  /// AECDbGeo's.
  /// </summary>
  public override bool isClosed() {
    bool ret = CyneNix.AECDbStair_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbStair_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// param is filled through the out argument by the native call. Read it only after checking the
  /// returned OdResult; getEndParam works the same way.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    int ret = CyneNix.AECDbStair_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbStair_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The point is not returned. The handle of the caller's pt is passed in and receives the result,
  /// and the OdResult reports the status. pt must therefore be an allocated object before the call,
  /// and the same holds for getEndPoint.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbStair_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbStair_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is the curve parameter and arg1 the caller's point that receives the location.
  /// getPointAtDist below has the same shape, but its arg0 is a distance.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbStair_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Reverse of getPointAtParam: arg0 is the point, and the parameter comes back in arg1.
  /// </summary>
  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbStair_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// getDistAtParam and getParamAtDist convert between a curve parameter and a distance along the
  /// stair path, one in each direction. Each returns its answer through an out double.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECDbStair_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbStair_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Distance along the path to the given point arg0, returned in arg1.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbStair_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbStair_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The derivative at param is written into the caller's firstDeriv vector through its handle.
  /// </summary>
  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbStair_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Fills the caller's plane through its handle. The planarity kind comes back as an out enum
  /// filled directly by the native call.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    int ret = CyneNix.AECDbStair_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Each overload has its own native entry point. This one passes extend; the overload below omits
  /// it and leaves that choice to the native two-argument form rather than passing false.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    int ret = CyneNix.AECDbStair_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    int ret = CyneNix.AECDbStair_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The native int is cast to StairVerticalOrientation without validation, so a value matching no
  /// named member passes through as a bare number. The setter sends the enum back as an int. The
  /// other enum accessors in this class use the same casts.
  /// </summary>
  public StairVerticalOrientation GetVerticalOrientation() {
    StairVerticalOrientation ret = (StairVerticalOrientation)CyneNix.AECDbStair_GetVerticalOrientation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVerticalOrientation(StairVerticalOrientation eOrientation) {
    CyneNix.AECDbStair_SetVerticalOrientation(swigCPtr, (int)eOrientation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Getter and setter for the StairTerminateWith setting, converted between enum and int as above.
  /// </summary>
  public StairTerminateWith GetTerminateWith() {
    StairTerminateWith ret = (StairTerminateWith)CyneNix.AECDbStair_GetTerminateWith(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTerminateWith(StairTerminateWith eTerminateWith) {
    CyneNix.AECDbStair_SetTerminateWith(swigCPtr, (int)eTerminateWith);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sloping risers is a single boolean flag with a native getter and setter.
  /// </summary>
  public bool IsSlopingRisers() {
    bool ret = CyneNix.AECDbStair_IsSlopingRisers(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsSlopingRisers(bool bSloping) {
    CyneNix.AECDbStair_SetIsSlopingRisers(swigCPtr, bSloping);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Nosing length, additional width and the two first-tread distances below are plain doubles. No
  /// range check is made on the managed side, so zero or negative values go straight to native
  /// code.
  /// </summary>
  public double GetNosingLength() {
    double ret = CyneNix.AECDbStair_GetNosingLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNosingLength(double dNosingLength) {
    CyneNix.AECDbStair_SetNosingLength(swigCPtr, dNosingLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetAdditionalWidth() {
    double ret = CyneNix.AECDbStair_GetAdditionalWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAdditionalWidth(double dWidth) {
    CyneNix.AECDbStair_SetAdditionalWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The up and down distances to the first tread have separate native accessors.
  /// </summary>
  public double GetDistanceToFirstTreadUp() {
    double ret = CyneNix.AECDbStair_GetDistanceToFirstTreadUp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDistanceToFirstTreadUp(double dDistance) {
    CyneNix.AECDbStair_SetDistanceToFirstTreadUp(swigCPtr, dDistance);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetDistanceToFirstTreadDown() {
    double ret = CyneNix.AECDbStair_GetDistanceToFirstTreadDown(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDistanceToFirstTreadDown(double dDistance) {
    CyneNix.AECDbStair_SetDistanceToFirstTreadDown(swigCPtr, dDistance);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adding tread depth is controlled by two flags, up and down, each with its own getter and
  /// setter.
  /// </summary>
  public bool IsAddTreadDepthUp() {
    bool ret = CyneNix.AECDbStair_IsAddTreadDepthUp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddTreadDepthUp(bool bAdd) {
    CyneNix.AECDbStair_SetIsAddTreadDepthUp(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddTreadDepthDown() {
    bool ret = CyneNix.AECDbStair_IsAddTreadDepthDown(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddTreadDepthDown(bool bAdd) {
    CyneNix.AECDbStair_SetIsAddTreadDepthDown(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Two independent extension flags: merging stringers, and keeping risers from sitting under
  /// landings.
  /// </summary>
  public bool IsExtendToMergeStringers() {
    bool ret = CyneNix.AECDbStair_IsExtendToMergeStringers(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsExtendToMergeStringers(bool bExtend) {
    CyneNix.AECDbStair_SetIsExtendToMergeStringers(swigCPtr, bExtend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsExtendToPreventRisersSittingUnderLandings() {
    bool ret = CyneNix.AECDbStair_IsExtendToPreventRisersSittingUnderLandings(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsExtendToPreventRisersSittingUnderLandings(bool bExtend) {
    CyneNix.AECDbStair_SetIsExtendToPreventRisersSittingUnderLandings(swigCPtr, bExtend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Minimum flight settings come as three separate native values: a StairFlightLengthLimit kind, a
  /// ushort limit and a double height. None is checked against the others here.
  /// </summary>
  public StairFlightLengthLimit GetMinFlightLimitType() {
    StairFlightLengthLimit ret = (StairFlightLengthLimit)CyneNix.AECDbStair_GetMinFlightLimitType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMinFlightLimitType(StairFlightLengthLimit eType) {
    CyneNix.AECDbStair_SetMinFlightLimitType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetMinFlightLimit() {
    ushort ret = CyneNix.AECDbStair_GetMinFlightLimit(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iLimit is a ushort, so the managed type limits it to 0 through 65535. A caller converting a
  /// larger int with an unchecked cast wraps around. For example, (ushort)70000 becomes 70000 −
  /// 65536 = 4464 before this call ever runs.
  /// </summary>
  public void SetMinFlightLimit(ushort iLimit) {
    CyneNix.AECDbStair_SetMinFlightLimit(swigCPtr, iLimit);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMinFlightHeight() {
    double ret = CyneNix.AECDbStair_GetMinFlightHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMinFlightHeight(double dHeight) {
    CyneNix.AECDbStair_SetMinFlightHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Mirrors the minimum settings with max counterparts. Nothing here checks that the max limit or
  /// height is at least the min.
  /// </summary>
  public StairFlightLengthLimit GetMaxFlightLimitType() {
    StairFlightLengthLimit ret = (StairFlightLengthLimit)CyneNix.AECDbStair_GetMaxFlightLimitType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxFlightLimitType(StairFlightLengthLimit eType) {
    CyneNix.AECDbStair_SetMaxFlightLimitType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetMaxFlightLimit() {
    ushort ret = CyneNix.AECDbStair_GetMaxFlightLimit(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ushort range as SetMinFlightLimit; the same wraparound applies to casts from wider
  /// integers.
  /// </summary>
  public void SetMaxFlightLimit(ushort iLimit) {
    CyneNix.AECDbStair_SetMaxFlightLimit(swigCPtr, iLimit);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMaxFlightHeight() {
    double ret = CyneNix.AECDbStair_GetMaxFlightHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxFlightHeight(double dHeight) {
    CyneNix.AECDbStair_SetMaxFlightHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Extend-alignment and uneven-tread settings both use the StairUShapedFlight enum, but each is
  /// stored through its own native call.
  /// </summary>
  public StairUShapedFlight GetExtendAlignmentOn() {
    StairUShapedFlight ret = (StairUShapedFlight)CyneNix.AECDbStair_GetExtendAlignmentOn(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetExtendAlignmentOn(StairUShapedFlight eFlight) {
    CyneNix.AECDbStair_SetExtendAlignmentOn(swigCPtr, (int)eFlight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public StairUShapedFlight GetUnevenTreadOn() {
    StairUShapedFlight ret = (StairUShapedFlight)CyneNix.AECDbStair_GetUnevenTreadOn(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUnevenTreadOn(StairUShapedFlight eFlight) {
    CyneNix.AECDbStair_SetUnevenTreadOn(swigCPtr, (int)eFlight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Justification accessors, cast between StairJustification and int.
  /// </summary>
  public StairJustification GetJustification() {
    StairJustification ret = (StairJustification)CyneNix.AECDbStair_GetJustification(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetJustification(StairJustification eJustification) {
    CyneNix.AECDbStair_SetJustification(swigCPtr, (int)eJustification);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only a getter for radius exists in this class. CreateSpiral takes dRadius as an argument when
  /// building the stair.
  /// </summary>
  public double GetRadius() {
    double ret = CyneNix.AECDbStair_GetRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Graphics path offset is a double passed through unchanged in both directions.
  /// </summary>
  public double GetGraphicsPathOffset() {
    double ret = CyneNix.AECDbStair_GetGraphicsPathOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGraphicsPathOffset(double dOffset) {
    CyneNix.AECDbStair_SetGraphicsPathOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// An object id is wrapped with new OdDbObjectId rather than the Rx helper. The transaction rule
  /// still applies: two wrappers over cPtr, with only the transaction's one owning it.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetWinderStyle() {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_GetWinderStyle(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
        }
        else
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the handle of idWinderStyle to native code. A null id becomes whatever
  /// OdDbObjectId.getCPtr yields for null.
  /// </summary>
  public void SetWinderStyle(Teigha.TD.OdDbObjectId idWinderStyle) {
    CyneNix.AECDbStair_SetWinderStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idWinderStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Tread angles are addressed by a uint index. Neither accessor checks iIndex against
  /// GetTreadCount on the managed side, so out-of-range handling is left to native code.
  /// </summary>
  public uint GetTreadCount() {
    uint ret = CyneNix.AECDbStair_GetTreadCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetTreadAngleByIndex(uint iIndex) {
    double ret = CyneNix.AECDbStair_GetTreadAngleByIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTreadAngleByIndex(uint iIndex, double dValue) {
    CyneNix.AECDbStair_SetTreadAngleByIndex(swigCPtr, iIndex, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The helper result is cast to AECStairCalculatorData. A null result stays null through the
  /// cast, while a wrapper of another type makes the cast throw InvalidCastException. Ownership
  /// follows the transaction rule.
  /// </summary>
  public AECStairCalculatorData GetCalculatorData() {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_GetCalculatorData(swigCPtr);
    AECStairCalculatorData ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECStairCalculatorData)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECStairCalculatorData)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
        }
        else
          ret = (AECStairCalculatorData)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping and cast pattern as GetCalculatorData, producing AECStairCreator.
  /// </summary>
  public AECStairCreator GetStairCreator() {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_GetStairCreator(swigCPtr);
    AECStairCreator ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECStairCreator)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECStairCreator)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
        }
        else
          ret = (AECStairCreator)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Components can be read singly by index or together through GetComponents. GetComponentByIndex
  /// does not check iIndex against this count.
  /// </summary>
  public uint GetComponentCount() {
    uint ret = CyneNix.AECDbStair_GetComponentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECStairComponent GetComponentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_GetComponentByIndex(swigCPtr, iIndex);
    AECStairComponent ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECStairComponent)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECStairComponent)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
        }
        else
          ret = (AECStairComponent)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Components, interferences and body modifiers are all returned as AECImpArray, each through its
  /// own native getter and under the same ownership rule.
  /// </summary>
  public AECImpArray GetComponents() {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_GetComponents(swigCPtr);
    AECImpArray ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
        }
        else
          ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Span count and indexed span access work like the component pair. iIndex is passed to native
  /// code unchecked.
  /// </summary>
  public uint GetSpanCount() {
    uint ret = CyneNix.AECDbStair_GetSpanCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECStairFlightSpan GetSpanByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_GetSpanByIndex(swigCPtr, iIndex);
    AECStairFlightSpan ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECStairFlightSpan)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECStairFlightSpan)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
        }
        else
          ret = (AECStairFlightSpan)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECImpArray GetInterferences() {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_GetInterferences(swigCPtr);
    AECImpArray ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
        }
        else
          ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECImpArray GetBodyModifiers() {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_GetBodyModifiers(swigCPtr);
    AECImpArray ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
        }
        else
          ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Width is set and read as a double with no managed-side check.
  /// </summary>
  public void SetWidth(double dWidth) {
    CyneNix.AECDbStair_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetWidth() {
    double ret = CyneNix.AECDbStair_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two overloads use separate native entry points. The parameterless one leaves bComplete to
  /// the native default rather than passing a value.
  /// </summary>
  public void Regenerate(bool bComplete) {
    CyneNix.AECDbStair_Regenerate__SWIG_0(swigCPtr, bComplete);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Regenerate() {
    CyneNix.AECDbStair_Regenerate__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Baseline, left-side and right-side contours each come in four forms: the whole stair or one
  /// component chosen by iIndex, with or without dOffset. The result is written into the caller's
  /// rResult rather than returned, so rResult must be a live Contour2D.
  /// </summary>
  public void GetBaselineContour(Teigha.FacetModeler.Contour2D rResult, double dOffset) {
    CyneNix.AECDbStair_GetBaselineContour__SWIG_0(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rResult), dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Without dOffset, the offset choice is left to the separate native overload.
  /// </summary>
  public void GetBaselineContour(Teigha.FacetModeler.Contour2D rResult) {
    CyneNix.AECDbStair_GetBaselineContour__SWIG_1(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Component variant: iIndex selects the component, and is not checked against GetComponentCount
  /// here.
  /// </summary>
  public void GetCompBaselineContour(uint iIndex, Teigha.FacetModeler.Contour2D rResult, double dOffset) {
    CyneNix.AECDbStair_GetCompBaselineContour__SWIG_0(swigCPtr, iIndex, Teigha.FacetModeler.Contour2D.getCPtr(rResult), dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetCompBaselineContour(uint iIndex, Teigha.FacetModeler.Contour2D rResult) {
    CyneNix.AECDbStair_GetCompBaselineContour__SWIG_1(swigCPtr, iIndex, Teigha.FacetModeler.Contour2D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Left-side contour, same shape as the baseline overloads.
  /// </summary>
  public void GetLeftSideContour(Teigha.FacetModeler.Contour2D rResult, double dOffset) {
    CyneNix.AECDbStair_GetLeftSideContour__SWIG_0(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rResult), dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetLeftSideContour(Teigha.FacetModeler.Contour2D rResult) {
    CyneNix.AECDbStair_GetLeftSideContour__SWIG_1(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetCompLeftSideContour(uint iIndex, Teigha.FacetModeler.Contour2D rResult, double dOffset) {
    CyneNix.AECDbStair_GetCompLeftSideContour__SWIG_0(swigCPtr, iIndex, Teigha.FacetModeler.Contour2D.getCPtr(rResult), dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetCompLeftSideContour(uint iIndex, Teigha.FacetModeler.Contour2D rResult) {
    CyneNix.AECDbStair_GetCompLeftSideContour__SWIG_1(swigCPtr, iIndex, Teigha.FacetModeler.Contour2D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Right-side contour, same shape as the baseline overloads.
  /// </summary>
  public void GetRightSideContour(Teigha.FacetModeler.Contour2D rResult, double dOffset) {
    CyneNix.AECDbStair_GetRightSideContour__SWIG_0(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rResult), dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetRightSideContour(Teigha.FacetModeler.Contour2D rResult) {
    CyneNix.AECDbStair_GetRightSideContour__SWIG_1(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetCompRightSideContour(uint iIndex, Teigha.FacetModeler.Contour2D rResult, double dOffset) {
    CyneNix.AECDbStair_GetCompRightSideContour__SWIG_0(swigCPtr, iIndex, Teigha.FacetModeler.Contour2D.getCPtr(rResult), dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetCompRightSideContour(uint iIndex, Teigha.FacetModeler.Contour2D rResult) {
    CyneNix.AECDbStair_GetCompRightSideContour__SWIG_1(swigCPtr, iIndex, Teigha.FacetModeler.Contour2D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the handles of idBlock and idStairStyle to native code and wraps the stair it returns,
  /// following the transaction rule described at cast.
  /// </summary>
  public static AECDbStair CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idStairStyle) {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idStairStyle));
    AECDbStair ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true));
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, false);
        }
        else
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds dHeight and dWidth to the arguments of CreateAECObject. Neither is range-checked here.
  /// </summary>
  public static AECDbStair CreateStraight(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idStairStyle, double dHeight, double dWidth) {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_CreateStraight(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idStairStyle), dHeight, dWidth);
    AECDbStair ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true));
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, false);
        }
        else
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// eType is sent as an int. rBaseline is passed by handle, so the caller's contour must remain
  /// alive for the duration of the call.
  /// </summary>
  public static AECDbStair CreateMulti(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idStairStyle, double dHeight, double dWidth, StairCreatorPointType eType, Teigha.FacetModeler.Contour2D rBaseline) {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_CreateMulti(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idStairStyle), dHeight, dWidth, (int)eType, Teigha.FacetModeler.Contour2D.getCPtr(rBaseline));
    AECDbStair ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true));
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, false);
        }
        else
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two CreateSpiral overloads differ only in bClockwise. The shorter one leaves direction to
  /// its native counterpart.
  /// </summary>
  public static AECDbStair CreateSpiral(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idStairStyle, double dHeight, double dWidth, Teigha.Core.OdGeVector2d vRefVector, double dRadius, bool bClockwise) {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_CreateSpiral__SWIG_0(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idStairStyle), dHeight, dWidth, Teigha.Core.OdGeVector2d.getCPtr(vRefVector).Handle, dRadius, bClockwise);
    AECDbStair ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true));
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, false);
        }
        else
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbStair CreateSpiral(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idStairStyle, double dHeight, double dWidth, Teigha.Core.OdGeVector2d vRefVector, double dRadius) {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_CreateSpiral__SWIG_1(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idStairStyle), dHeight, dWidth, Teigha.Core.OdGeVector2d.getCPtr(vRefVector).Handle, dRadius);
    AECDbStair ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true));
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, false);
        }
        else
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ptStart and ptEnd go by handle and eType as an int. The overload without bClockwise uses a
  /// separate native entry point.
  /// </summary>
  public static AECDbStair CreateUShaped(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idStairStyle, double dHeight, double dWidth, Teigha.Core.OdGePoint2d ptStart, Teigha.Core.OdGePoint2d ptEnd, StairCreatorPointType eType, bool bClockwise) {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_CreateUShaped__SWIG_0(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idStairStyle), dHeight, dWidth, Teigha.Core.OdGePoint2d.getCPtr(ptStart), Teigha.Core.OdGePoint2d.getCPtr(ptEnd), (int)eType, bClockwise);
    AECDbStair ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true));
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, false);
        }
        else
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbStair CreateUShaped(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idStairStyle, double dHeight, double dWidth, Teigha.Core.OdGePoint2d ptStart, Teigha.Core.OdGePoint2d ptEnd, StairCreatorPointType eType) {
    Teigha.Core.MemoryTransaction autoTransac = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbStair_CreateUShaped__SWIG_1(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idStairStyle), dHeight, dWidth, Teigha.Core.OdGePoint2d.getCPtr(ptStart), Teigha.Core.OdGePoint2d.getCPtr(ptEnd), (int)eType);
    AECDbStair ret = null;
    if (autoTransac != null) {
          autoTransac.AddObject((AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true));
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, false);
        }
        else
          ret = (AECDbStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStair), cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works on a raw pointer, so no wrapper instance is needed. It is protected static and therefore
  /// reachable from derived wrapper types.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbStair_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// gripStatus is called without base., so an override in a class deriving from AECDbStair is the
  /// one that runs.
  /// </summary>
  public void vb_gripStatus(Teigha.Core.GripStat status) {
    gripStatus(status);
  }

  /// <summary>
  /// base.visibility() binds non-virtually to the inherited implementation, so a class deriving
  /// from AECDbStair that overrides visibility will not have that override used here. vb_material,
  /// vb_linetype and vb_lineWeight bind the same way.
  /// </summary>
  public Teigha.TD.Visibility vb_visibility() {
    return base.visibility();
  }

  public string vb_material() {
    return base.material();
  }

  /// <summary>
  /// Both this method and the collisionType it calls without base. can be overridden, so derived
  /// behavior applies. vb_drawableType follows the same pattern.
  /// </summary>
  public virtual Teigha.TD.CollisionType vb_collisionType() {
    return collisionType();
  }

  public string vb_linetype() {
    return base.linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() {
    return base.lineWeight();
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}

}
