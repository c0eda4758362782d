/*
 * Wraps a native B-rep object so managed code can set and read its facet resolution and caching
 * flag and fetch cache statistics. Each method passes the stored handle to a TV_GlobalsPINVOKE
 * entry point and rethrows any exception the native call left pending. Disposal deletes the native
 * object only when this wrapper owns it, and uses a lock and a zeroed handle so the delete runs at
 * most once.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class OdTvBrepData : OdTvIObject {
  private HandleRef swigCPtr;
  /// <summary>
  /// Serializes the native delete between an explicit Dispose and the finalizer.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvBrepData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvBrepData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvBrepData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvBrepData() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker)
        {
          // The check is repeated under the lock because another thread may have finished the
          // delete meanwhile, and the flag is cleared before delete_OdTvBrepData runs.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvBrepData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // A zeroed handle turns later Dispose calls into no-ops for the native side.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public virtual OdTvResult setFacetRes(double dFacetRes) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBrepData_setFacetRes(swigCPtr, dFacetRes);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native status is written into rc and the resolution is the return value.
  /// </summary>
  public virtual double getFacetRes(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvBrepData_getFacetRes__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getFacetRes() {
    double ret = TV_GlobalsPINVOKE.OdTvBrepData_getFacetRes__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setEnableCaching(bool bEnable) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBrepData_setEnableCaching(swigCPtr, bEnable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rc gets the status; the return value is only meaningful when rc reports success.
  /// </summary>
  public virtual bool getCachingEnabled(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvBrepData_getCachingEnabled__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getCachingEnabled() {
    bool ret = TV_GlobalsPINVOKE.OdTvBrepData_getCachingEnabled__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGeometryStatistic getCacheStatistic(ref OdTvResult rc) {
    // Has only the ref-status form. The returned OdTvGeometryStatistic is created with ownership
    // true, so disposing it frees its native copy.
    OdTvGeometryStatistic ret = new OdTvGeometryStatistic(TV_GlobalsPINVOKE.OdTvBrepData_getCacheStatistic(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
