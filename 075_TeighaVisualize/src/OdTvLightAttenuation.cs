/*
 * Wraps a native light attenuation setting: an AttenuationType plus optional start and end limits,
 * each read or written through TV_GlobalsPINVOKE with a pending-exception check after the call.
 * Objects made by either public constructor own their native object, and Dispose deletes it at
 * most once; OdTvLight returns these and accepts them in setLightAttenuation.
 */
namespace Teigha.Visualize {
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;

public class OdTvLightAttenuation : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvLightAttenuation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvLightAttenuation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvLightAttenuation() {
    Dispose();
  }

  /// <summary>
  /// Same guarded release as in OdTvLight: swigCMemOwn is cleared under the lock before
  /// delete_OdTvLightAttenuation, so a finalizer overlapping an explicit call cannot delete twice.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvLightAttenuation(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public OdTvLightAttenuation() : this(TV_GlobalsPINVOKE.new_OdTvLightAttenuation__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned native object from arg0's handle; a null arg0 reaches
  /// new_OdTvLightAttenuation__SWIG_1 as a zero handle.
  /// </summary>
  public OdTvLightAttenuation(OdTvLightAttenuation arg0) : this(TV_GlobalsPINVOKE.new_OdTvLightAttenuation__SWIG_1(getCPtr(arg0)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setAttenuationType(OdTvLightAttenuation.AttenuationType type) {
    TV_GlobalsPINVOKE.OdTvLightAttenuation_setAttenuationType(swigCPtr, (int)type);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvLightAttenuation.AttenuationType getAttenuationType() {
    OdTvLightAttenuation.AttenuationType ret = (OdTvLightAttenuation.AttenuationType)TV_GlobalsPINVOKE.OdTvLightAttenuation_getAttenuationType(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The use flag and the limit values are set by separate calls; setLimits takes both ends at
  /// once, while getStartLimit and getEndLimit read them back one at a time.
  /// </summary>
  public void setUseLimits(bool on) {
    TV_GlobalsPINVOKE.OdTvLightAttenuation_setUseLimits(swigCPtr, on);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getUseLimits() {
    bool ret = TV_GlobalsPINVOKE.OdTvLightAttenuation_getUseLimits(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setLimits(double startlim, double endlim) {
    TV_GlobalsPINVOKE.OdTvLightAttenuation_setLimits(swigCPtr, startlim, endlim);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getStartLimit() {
    double ret = TV_GlobalsPINVOKE.OdTvLightAttenuation_getStartLimit(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getEndLimit() {
    double ret = TV_GlobalsPINVOKE.OdTvLightAttenuation_getEndLimit(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The type crosses to and from the native side as a plain int cast, so these numbers must stay
  /// as listed.
  /// </summary>
  public enum AttenuationType {
    kNone = 0,
    kInverseLinear = 1,
    kInverseSquare = 2
  }
}
}
