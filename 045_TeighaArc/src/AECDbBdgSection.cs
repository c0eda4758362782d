/*
 * Wraps a native building-section object so managed code can create it, cast to it, query it as a
 * curve and exchange DXF fields. Each instance holds a native pointer, and nearly every method
 * passes that pointer to a matching CyneNix entry point. After the call it checks
 * SWIGPendingException.Pending and rethrows any error the native side left pending. Results come
 * back as ints converted to OdResult, as out parameters, or written into point, vector and plane
 * objects that the caller passes in. Instances come from the constructor, createObject or cast,
 * and the last two hand ownership to the current MemoryTransaction when one exists.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// The base class receives the upcast pointer from AECDbBdgSection_SWIGUpcast, while this class
/// keeps the original pointer for its own native calls.
/// </summary>
public class AECDbBdgSection : AECDbClipVolRes {
  /// <summary>
  /// Native pointer for this wrapper; it becomes zero after Dispose. HandleRef keeps the wrapper
  /// from being collected while a native call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private   object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbBdgSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbBdgSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbBdgSection obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // caller getting a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking serializes concurrent Dispose calls, so only one of them can reach the delete below.
    lock(this) {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // Ownership is cleared before the delete, so a repeated call cannot free the same native
        // object twice.
        swigCMemOwn = false;
        CyneNix.delete_AECDbBdgSection(swigCPtr);
      }
      // Zeroing the handle makes later Dispose calls skip straight to base.Dispose, which runs on
      // every call.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    base.Dispose(disposing);
    }
  }

  public static AECDbBdgSection cast(Teigha.Core.OdRxObject pObj) {
    // A transaction, when one is active, decides which wrapper owns the native object.
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawPtr = CyneNix.AECDbBdgSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbBdgSection res = null;
    if (trans != null) {
      // With a transaction, an owning wrapper is registered with it and the caller gets a separate
      // non-owning wrapper over the same pointer. The native object is therefore released with the
      // transaction, and disposing the returned wrapper does not free it.
      trans.AddObject((AECDbBdgSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBdgSection), rawPtr, true));
      res = (AECDbBdgSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBdgSection), rawPtr, false);
    }
    else res = (AECDbBdgSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBdgSection), rawPtr, true);
    // The check runs after the wrappers are built, so a pending error is thrown even though a
    // wrapper may already sit in the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped as non-owning, so disposing the returned OdRxClass never
    // deletes the shared native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbBdgSection_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbBdgSection_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses the untyped odrxCreateObjectInternal, so the wrapper type follows the native object
    // rather than a fixed type; it is non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbBdgSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as cast: with a transaction the returned wrapper is
  /// non-owning, and without one it owns the new object.
  /// </summary>
  public static AECDbBdgSection createObject() {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawPtr = CyneNix.AECDbBdgSection_createObject();
    AECDbBdgSection res = null;
    if (trans != null) {
      trans.AddObject((AECDbBdgSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBdgSection), rawPtr, true));
      res = (AECDbBdgSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBdgSection), rawPtr, false);
    }
    else res = (AECDbBdgSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBdgSection), rawPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbBdgSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbBdgSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status int is returned as OdResult, and no exception is raised for a failure code;
  /// callers must check it.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbBdgSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbBdgSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool isClosed() {
    bool ret = CyneNix.AECDbBdgSection_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbBdgSection_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// param is set by the native call; check the returned OdResult before trusting its value.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    int ret = CyneNix.AECDbBdgSection_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbBdgSection_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The start point is written into pt, so pt must be an allocated point rather than null.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbBdgSection_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbBdgSection_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is the curve parameter, and the point found is written into arg1.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbBdgSection_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The parameter of the point arg0 is written to arg1.
  /// </summary>
  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbBdgSection_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECDbBdgSection_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbBdgSection_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The distance to arg0 is written to arg1.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbBdgSection_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is a distance, and the point at that distance is written into arg1.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbBdgSection_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The derivative vector is written into firstDeriv at the given parameter.
  /// </summary>
  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbBdgSection_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// planarity is an out value and the plane is written into the passed object; read both only
  /// after checking the result.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    int ret = CyneNix.AECDbBdgSection_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    // With extend, the search can presumably go beyond the curve ends; this overload maps to a
    // separate native function from the two-argument one.
    int ret = CyneNix.AECDbBdgSection_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    // Omits extend and calls its own native entry, so whatever default applies is chosen on the
    // native side.
    int ret = CyneNix.AECDbBdgSection_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public void Regenerate() {
    CyneNix.AECDbBdgSection_Regenerate(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base version. It takes a raw pointer instead of a wrapper, so it can run before a
  /// wrapper exists.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbBdgSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  // Helper methods for VB.NET invocation
  public void vb_gripStatus(Teigha.Core.GripStat status) {
    // Forwards to the inherited gripStatus with no extra work.
    gripStatus(status);
  }

  public Teigha.TD.Visibility vb_visibility() {
    return visibility();
  }

  public string vb_material() {
    return material();
  }

  /// <summary>
  /// Virtual unlike most helpers here, so a subclass can override it; it returns the inherited
  /// collisionType.
  /// </summary>
  public virtual Teigha.TD.CollisionType vb_collisionType() {
    return collisionType();
  }

  public string vb_linetype() {
    return linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() {
    return lineWeight();
  }

  /// <summary>
  /// Virtual as well; it forwards to the inherited drawableType.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
