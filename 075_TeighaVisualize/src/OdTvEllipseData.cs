/*
 * Holds a native ellipse-data object, reached through OdTvIObject, and forwards each call to
 * TV_GlobalsPINVOKE with the native pointer kept in swigCPtr. Setters return the native status
 * cast to OdTvResult. Most getters come in pairs: one takes ref OdTvResult to receive the status
 * and one reports none. Returned points are wrapped as owning objects, so each is freed by its own
 * Dispose or finalizer. After each setter's and getter's native call, a pending native exception
 * is rethrown as a managed one.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class OdTvEllipseData : OdTvIObject {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvEllipseData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvEllipseData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvEllipseData obj) {
    // A null wrapper maps to a zero handle, which native calls see as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvEllipseData() {
    // Runs only if Dispose was never called, since Dispose suppresses finalization.
    Dispose();
  }

  public override void Dispose() {
    // A zero handle means the object is already disposed, so the delete is skipped; base.Dispose
    // still runs below.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // The condition is rechecked under the lock because another thread may have deleted the
          // object first. Clearing ownership before the delete stops a second delete.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvEllipseData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // With the handle zeroed, later calls pass a null pointer rather than a freed one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public virtual OdTvResult set(Teigha.Core.OdGePoint3d centerPoint, Teigha.Core.OdGePoint3d majorPoint, Teigha.Core.OdGePoint3d minorPoint) {
    // The native status is returned, not thrown, so the caller must inspect the OdTvResult to
    // learn whether the three points were applied.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipseData_set(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPoint), Teigha.Core.OdGePoint3d.getCPtr(majorPoint), Teigha.Core.OdGePoint3d.getCPtr(minorPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setCenter(Teigha.Core.OdGePoint3d centerPoint) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipseData_setCenter(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMajor(Teigha.Core.OdGePoint3d majorPoint) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipseData_setMajor(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(majorPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMinor(Teigha.Core.OdGePoint3d minorPoint) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipseData_setMinor(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(minorPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult get(Teigha.Core.OdGePoint3d centerPoint, Teigha.Core.OdGePoint3d majorPoint, Teigha.Core.OdGePoint3d minorPoint) {
    // The three points are passed by native handle rather than returned, so the caller creates
    // them beforehand. A null point becomes a zero pointer through getCPtr.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipseData_get(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPoint), Teigha.Core.OdGePoint3d.getCPtr(majorPoint), Teigha.Core.OdGePoint3d.getCPtr(minorPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getCenter(ref OdTvResult rc) {
    // rc is passed by ref, so the native status lands in the caller's variable. The new point
    // wrapper owns its native object.
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvEllipseData_getCenter__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getCenter() {
    // This overload has no status parameter; use the ref overload when the caller needs the
    // OdTvResult.
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvEllipseData_getCenter__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getMajor(ref OdTvResult rc) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvEllipseData_getMajor__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getMajor() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvEllipseData_getMajor__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getMinor(ref OdTvResult rc) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvEllipseData_getMinor__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getMinor() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvEllipseData_getMinor__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setFilled(bool bFilled) {
    // The flag is passed unchanged, and the native status comes back as OdTvResult.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipseData_setFilled(swigCPtr, bFilled);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getFilled(ref OdTvResult rc) {
    // The status is written into rc while the flag itself is the return value.
    bool ret = TV_GlobalsPINVOKE.OdTvEllipseData_getFilled__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getFilled() {
    bool ret = TV_GlobalsPINVOKE.OdTvEllipseData_getFilled__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setThickness(double thickness) {
    // The thickness is passed unchanged, with no range check on this side.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipseData_setThickness(swigCPtr, thickness);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getThickness(ref OdTvResult rc) {
    // The status is written into rc while the thickness itself is returned.
    double ret = TV_GlobalsPINVOKE.OdTvEllipseData_getThickness__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getThickness() {
    double ret = TV_GlobalsPINVOKE.OdTvEllipseData_getThickness__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
