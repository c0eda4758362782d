/*
 * Wraps a native box object so managed code can set and read its center point, length, width,
 * height, base normal and length direction. Each accessor passes the stored native handle to a
 * matching TV_GlobalsPINVOKE entry point. It then checks the shared pending-exception slot and
 * rethrows whatever the native call recorded before returning. Setters report an OdTvResult code,
 * and each getter comes in two forms: one takes a ref OdTvResult for the native status and one
 * does not. The native object is deleted once, by Dispose or the finalizer, and only when this
 * wrapper owns it.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class OdTvBoxData : OdTvIObject {
  /// <summary>
  /// Keeps the pointer exactly as passed to the constructor, while the base class receives the
  /// upcast form; HandleRef keeps this wrapper reachable for the duration of each native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock around the native delete, so an explicit Dispose and a finalizer run cannot
  /// both get past the ownership check.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvBoxData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvBoxData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvBoxData obj) {
    // A null wrapper maps to a zero handle, so it can still be passed to a native call as an empty
    // argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvBoxData() {
    // Once an explicit Dispose has called GC.SuppressFinalize, this finalizer no longer runs.
    Dispose();
  }

  public override void Dispose() {
    // A zero handle means the object was already disposed, so the delete is skipped and only
    // finalization suppression and the base Dispose run.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker)
        {
          // Checked again inside the lock because another thread may have deleted the object
          // between the outer test and taking the lock; clearing the flag before
          // delete_OdTvBoxData means a repeated call cannot delete twice.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvBoxData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes later Dispose calls skip the delete and makes getCPtr return a
      // zero pointer for this instance from now on.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Sets all six box parameters in one native call. The point and vectors are sent as handles
  /// through their getCPtr, so a null argument arrives as a zero pointer. The native integer result
  /// is cast to OdTvResult.
  /// </summary>
  public virtual OdTvResult setParam(Teigha.Core.OdGePoint3d centerPt, double dLength, double dWidth, double dHeight, Teigha.Core.OdGeVector3d baseNormal, Teigha.Core.OdGeVector3d lengthDir) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBoxData_setParam__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPt), dLength, dWidth, dHeight, Teigha.Core.OdGeVector3d.getCPtr(baseNormal), Teigha.Core.OdGeVector3d.getCPtr(lengthDir));
    // If the native call left a pending exception, it is thrown here and ret is discarded; every
    // method in this class repeats this check right after its native call.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same native setter as above but without lengthDir; whatever direction the box then uses is
  /// decided on the native side.
  /// </summary>
  public virtual OdTvResult setParam(Teigha.Core.OdGePoint3d centerPt, double dLength, double dWidth, double dHeight, Teigha.Core.OdGeVector3d baseNormal) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBoxData_setParam__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPt), dLength, dWidth, dHeight, Teigha.Core.OdGeVector3d.getCPtr(baseNormal));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Leaves out both baseNormal and lengthDir.
  /// </summary>
  public virtual OdTvResult setParam(Teigha.Core.OdGePoint3d centerPt, double dLength, double dWidth, double dHeight) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBoxData_setParam__SWIG_2(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPt), dLength, dWidth, dHeight);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the three sizes come back through out parameters. centerPt, baseNormal and lengthDir are
  /// passed as handles to objects the caller supplies, so the caller must create those instances
  /// before the call.
  /// </summary>
  public virtual OdTvResult getParam(Teigha.Core.OdGePoint3d centerPt, out double dLength, out double dWidth, out double dHeight, Teigha.Core.OdGeVector3d baseNormal, Teigha.Core.OdGeVector3d lengthDir) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBoxData_getParam(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPt), out dLength, out dWidth, out dHeight, Teigha.Core.OdGeVector3d.getCPtr(baseNormal), Teigha.Core.OdGeVector3d.getCPtr(lengthDir));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setCenterPoint(Teigha.Core.OdGePoint3d point) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBoxData_setCenterPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(point));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned native pointer is wrapped with ownership true, so the new OdGePoint3d deletes
  /// that native point when it is disposed; rc is passed by ref so the native call can set the
  /// status.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d getCenterPoint(ref OdTvResult rc) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvBoxData_getCenterPoint__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same value as the ref overload, but the caller gets no status code.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d getCenterPoint() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvBoxData_getCenterPoint__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setLength(double dLength) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBoxData_setLength(swigCPtr, dLength);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The status goes into rc and the length is the return value, so check rc before trusting the
  /// number.
  /// </summary>
  public virtual double getLength(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvBoxData_getLength__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getLength() {
    double ret = TV_GlobalsPINVOKE.OdTvBoxData_getLength__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setWidth(double dWidth) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBoxData_setWidth(swigCPtr, dWidth);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getWidth(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvBoxData_getWidth__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getWidth() {
    double ret = TV_GlobalsPINVOKE.OdTvBoxData_getWidth__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setHeight(double dHeight) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBoxData_setHeight(swigCPtr, dHeight);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getHeight(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvBoxData_getHeight__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getHeight() {
    double ret = TV_GlobalsPINVOKE.OdTvBoxData_getHeight__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setBaseNormal(Teigha.Core.OdGeVector3d baseNormal) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBoxData_setBaseNormal(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(baseNormal));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with getCenterPoint, the returned OdGeVector3d owns its native vector.
  /// </summary>
  public virtual Teigha.Core.OdGeVector3d getBaseNormal(ref OdTvResult rc) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvBoxData_getBaseNormal__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeVector3d getBaseNormal() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvBoxData_getBaseNormal__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vector is sent by handle; a null argument becomes a zero pointer.
  /// </summary>
  public virtual OdTvResult setLengthDirection(Teigha.Core.OdGeVector3d lengthDir) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBoxData_setLengthDirection(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(lengthDir));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeVector3d getLengthDirection(ref OdTvResult rc) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvBoxData_getLengthDirection__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeVector3d getLengthDirection() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvBoxData_getLengthDirection__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
