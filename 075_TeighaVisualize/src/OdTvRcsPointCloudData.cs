/*
 * Wraps a native object that reports point-drawing statistics and controls point size. The two
 * count queries and getPointSize come in pairs: one variant writes a native status into the
 * caller's rc, and the other returns only the value. setPointSize returns its status directly
 * instead. Every call checks for an error the native side left pending and throws it before
 * returning.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvRcsPointCloudData : OdTvIObject {
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvRcsPointCloudData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvRcsPointCloudData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvRcsPointCloudData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvRcsPointCloudData() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvRcsPointCloudData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Returns the native count as a signed int. rc is passed by reference so the native call can
  /// write its status into it.
  /// </summary>
  public virtual int getDrawnPointsCount(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvRcsPointCloudData_getDrawnPointsCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getDrawnPointsCount() {
    int ret = TV_GlobalsPINVOKE.OdTvRcsPointCloudData_getDrawnPointsCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getVisibleVoxelsCount(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvRcsPointCloudData_getVisibleVoxelsCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without rc, the native status is not returned. Only an error that the native call leaves
  /// pending reaches the caller, as the exception thrown below.
  /// </summary>
  public virtual int getVisibleVoxelsCount() {
    int ret = TV_GlobalsPINVOKE.OdTvRcsPointCloudData_getVisibleVoxelsCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The size goes to the native object without any check here. The int status is cast to
  /// OdTvResult so the caller can test whether the call succeeded.
  /// </summary>
  public virtual OdTvResult setPointSize(int pointSize) {
    int ret = TV_GlobalsPINVOKE.OdTvRcsPointCloudData_setPointSize(swigCPtr, pointSize);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual int getPointSize(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvRcsPointCloudData_getPointSize__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each read crosses into native code, and nothing is cached on the managed side.
  /// </summary>
  public virtual int getPointSize() {
    int ret = TV_GlobalsPINVOKE.OdTvRcsPointCloudData_getPointSize__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
