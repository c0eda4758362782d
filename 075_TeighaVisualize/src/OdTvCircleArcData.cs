/*
 * Wraps a native arc defined by three points (start, middle and end), plus fill and thickness
 * settings. Points can be set together through set or one at a time. They can be read back through
 * get, which passes three caller-supplied points by handle, or through getStart, getMiddle and
 * getEnd, which each return a new owning wrapper. Every call passes the stored handle to
 * TV_GlobalsPINVOKE and rethrows any exception the native side left pending. When this wrapper
 * owns the native object, Dispose or the finalizer deletes it once, under a lock.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class OdTvCircleArcData : OdTvIObject {
  /// <summary>
  /// Unconverted native pointer; the base class holds the form returned by
  /// OdTvCircleArcData_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock so the finalizer and an explicit Dispose cannot both delete.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvCircleArcData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvCircleArcData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvCircleArcData obj) {
    // A null wrapper becomes a zero handle for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvCircleArcData() {
    // Runs only if Dispose has not yet called GC.SuppressFinalize.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker)
        {
          // Checked again under the lock because another thread may have deleted meanwhile;
          // clearing the flag first keeps delete_OdTvCircleArcData to a single call.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvCircleArcData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // After this, getCPtr yields a zero pointer and repeated Dispose calls skip the delete.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// All three points go across in one call as handles; a null point becomes a zero pointer. The
  /// native integer result is cast to OdTvResult.
  /// </summary>
  public virtual OdTvResult set(Teigha.Core.OdGePoint3d startPoint, Teigha.Core.OdGePoint3d middlePoint, Teigha.Core.OdGePoint3d endPoint) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleArcData_set(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(startPoint), Teigha.Core.OdGePoint3d.getCPtr(middlePoint), Teigha.Core.OdGePoint3d.getCPtr(endPoint));
    // A pending native exception is thrown here and ret is discarded; every method in this class
    // does the same.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Replaces only the start point and leaves middle and end as they were.
  /// </summary>
  public virtual OdTvResult setStart(Teigha.Core.OdGePoint3d startPoint) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleArcData_setStart(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(startPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMiddle(Teigha.Core.OdGePoint3d middlePoint) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleArcData_setMiddle(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(middlePoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Replaces only the end point, using the value passed in the parameter named middlePoint.
  /// </summary>
  public virtual OdTvResult setEnd(Teigha.Core.OdGePoint3d middlePoint) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleArcData_setEnd(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(middlePoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three points are not out parameters but handles to caller-created objects, so each must
  /// already exist when the call is made.
  /// </summary>
  public virtual OdTvResult get(Teigha.Core.OdGePoint3d startPoint, Teigha.Core.OdGePoint3d middlePoint, Teigha.Core.OdGePoint3d endPoint) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleArcData_get(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(startPoint), Teigha.Core.OdGePoint3d.getCPtr(middlePoint), Teigha.Core.OdGePoint3d.getCPtr(endPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned native point is wrapped with ownership true, so disposing the result frees it; rc
  /// receives the native status.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d getStart(ref OdTvResult rc) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvCircleArcData_getStart__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same point as the ref overload, but without a status code.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d getStart() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvCircleArcData_getStart__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getMiddle(ref OdTvResult rc) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvCircleArcData_getMiddle__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getMiddle() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvCircleArcData_getMiddle__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getEnd(ref OdTvResult rc) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvCircleArcData_getEnd__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getEnd() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvCircleArcData_getEnd__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The fill flag is passed straight through, and the result code reports whether it was accepted.
  /// </summary>
  public virtual OdTvResult setFilled(bool bFilled) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleArcData_setFilled(swigCPtr, bFilled);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rc receives the status and the flag is the return value, so check rc before relying on the
  /// flag.
  /// </summary>
  public virtual bool getFilled(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvCircleArcData_getFilled__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getFilled() {
    bool ret = TV_GlobalsPINVOKE.OdTvCircleArcData_getFilled__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The thickness is passed unchanged, and any range rule is enforced on the native side.
  /// </summary>
  public virtual OdTvResult setThickness(double thickness) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleArcData_setThickness(swigCPtr, thickness);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The status goes into rc and the thickness is the return value.
  /// </summary>
  public virtual double getThickness(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvCircleArcData_getThickness__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getThickness() {
    double ret = TV_GlobalsPINVOKE.OdTvCircleArcData_getThickness__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
