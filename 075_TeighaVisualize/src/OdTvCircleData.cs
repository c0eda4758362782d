/*
 * Wraps a native circle-data object so managed code can read and change a circle's center, radius,
 * normal, fill flag and thickness. Each method passes this wrapper's handle, plus the handles of
 * any geometry arguments, to a matching native entry point. It then rethrows any exception the
 * native layer left pending before returning. Setters report an OdTvResult, and each getter comes
 * in a pair: one overload also writes a status into a ref argument, the other returns only the
 * value. Native memory is released through Dispose, which the finalizer also calls, and only when
 * this wrapper owns it.
 */
namespace Teigha.Visualize {
using System;
using System.Runtime.InteropServices;

using Teigha.Core;

public class OdTvCircleData : OdTvIObject {

  /// <summary>
  /// Handle to the native circle-data object, used by every call in this class; Dispose resets it
  /// to a zero handle, which is how a repeated Dispose is recognised.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that guards the ownership check and the native delete in Dispose.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by the upcast entry point, while this class
  /// keeps the raw pointer, so base calls and derived calls each use the address their native
  /// functions expect. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvCircleData(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvCircleData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvCircleData obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // causing a managed NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvCircleData() {
    // Finalizer path. An explicit Dispose calls GC.SuppressFinalize, so an object that was already
    // disposed is not finalized again.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // The ownership test is repeated inside the lock, so if two callers pass the outer check,
        // only the first clears swigCMemOwn and reaches the native delete.
        lock (locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvCircleData(swigCPtr);
          }
        }
        swigCMemOwn = false;        
      }
      // Zeroing the handle makes a later Dispose skip straight to the base call; a non-owning
      // wrapper reaches this point without deleting anything.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Defines the circle by center, radius and normal; the next overload passes three points
  /// instead.
  /// </summary>
  public virtual OdTvResult set(OdGePoint3d center, double radius, OdGeVector3d normal) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleData_set__SWIG_0(swigCPtr, OdGePoint3d.getCPtr(center), radius, OdGeVector3d.getCPtr(normal));
    // Native failures are stored as a pending exception rather than thrown across the boundary, so
    // every call checks for one here and rethrows it before returning.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult set(OdGePoint3d firstPoint, OdGePoint3d secondPoint, OdGePoint3d thirdPoint) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleData_set__SWIG_1(swigCPtr, OdGePoint3d.getCPtr(firstPoint), OdGePoint3d.getCPtr(secondPoint), OdGePoint3d.getCPtr(thirdPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setCenter(OdGePoint3d center) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleData_setCenter(swigCPtr, OdGePoint3d.getCPtr(center));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setNormal(OdGeVector3d normal) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleData_setNormal(swigCPtr, OdGeVector3d.getCPtr(normal));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setRadius(double radius) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleData_setRadius(swigCPtr, radius);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// center and normal are passed as handles to caller-created objects for the native call to fill,
  /// and radius comes back through the out parameter.
  /// </summary>
  public virtual OdTvResult get(OdGePoint3d center, out double radius, OdGeVector3d normal) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleData_get(swigCPtr, OdGePoint3d.getCPtr(center), out radius, OdGeVector3d.getCPtr(normal));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload writes the call's status into rc; the parameterless overload below returns no
  /// status.
  /// </summary>
  public virtual OdGePoint3d getCenter(ref OdTvResult rc) {
    // The true flag makes the returned point own its native copy, so disposing or finalizing that
    // point frees the copy.
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvCircleData_getCenter__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getCenter() {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvCircleData_getCenter__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGeVector3d getNormal(ref OdTvResult rc) {
    OdGeVector3d ret = new OdGeVector3d(TV_GlobalsPINVOKE.OdTvCircleData_getNormal__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGeVector3d getNormal() {
    OdGeVector3d ret = new OdGeVector3d(TV_GlobalsPINVOKE.OdTvCircleData_getNormal__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getRadius(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvCircleData_getRadius__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getRadius() {
    double ret = TV_GlobalsPINVOKE.OdTvCircleData_getRadius__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets whether the circle is filled; getFilled reads the flag back, with or without a status.
  /// </summary>
  public virtual OdTvResult setFilled(bool bFilled) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleData_setFilled(swigCPtr, bFilled);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getFilled(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvCircleData_getFilled__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getFilled() {
    bool ret = TV_GlobalsPINVOKE.OdTvCircleData_getFilled__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The thickness is passed through unchanged, with no range check in managed code.
  /// </summary>
  public virtual OdTvResult setThickness(double thickness) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleData_setThickness(swigCPtr, thickness);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getThickness(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvCircleData_getThickness__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getThickness() {
    double ret = TV_GlobalsPINVOKE.OdTvCircleData_getThickness__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
