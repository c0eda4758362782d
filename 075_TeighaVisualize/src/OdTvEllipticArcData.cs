/*
 * Wraps a native elliptic arc data object so managed code can set and read its center, major and
 * minor points, start and end values, fill flag and thickness. Each accessor passes the held
 * native pointer and its arguments to a matching TV_GlobalsPINVOKE entry point. It then checks the
 * SWIG pending-exception slot and rethrows any error raised natively before returning. Points
 * travel by their own native pointers, and points returned by value are wrapped with ownership.
 * Dispose, called directly or from the finalizer, releases the native object at most once and then
 * hands on to the base class.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvEllipticArcData : OdTvIObject {
  /// <summary>
  /// Pointer to the native object as this derived type; the base receives the upcast form of the
  /// same pointer, and Dispose resets this to a zero handle after release.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Per-instance lock that serializes the release check in Dispose, so an explicit call and the
  /// finalizer thread cannot both delete the native object.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn tells whether this wrapper must delete the native object; the base gets the upcast
  /// pointer so both views refer to the same native instance.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvEllipticArcData(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvEllipticArcData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvEllipticArcData obj) {
    // A null wrapper maps to a zero handle, so callers building native arguments get a zero
    // pointer instead of a NullReferenceException.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~OdTvEllipticArcData() {
    Dispose();
  }

  public override void Dispose() {
    // A zero handle means the object was already released, so repeat calls skip straight to
    // SuppressFinalize and the base Dispose.
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if(swigCMemOwn) {
        lock (locker) {
          // Rechecked inside the lock because another thread may have released the object between
          // the outer test and taking the lock; the flag is cleared before the delete so no later
          // pass can delete again.
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvEllipticArcData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Cleared whether or not this wrapper owned the object, so later calls through this instance
      // pass a zero handle.
      swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    // The base class then releases its own upcast pointer.
    base.Dispose();
  }

  public virtual OdTvResult set(Teigha.Core.OdGePoint3d centerPoint, Teigha.Core.OdGePoint3d majorPoint, Teigha.Core.OdGePoint3d minorPoint, double start, double end) {
    // All five values go to native code in one call, with each point passed by its native pointer.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipticArcData_set(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPoint), Teigha.Core.OdGePoint3d.getCPtr(majorPoint), Teigha.Core.OdGePoint3d.getCPtr(minorPoint), start, end);
    // Native code records an error in the SWIG pending slot rather than throwing across the
    // boundary; this check turns it into a managed exception, so the status is returned only when
    // no error is pending.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setCenter(Teigha.Core.OdGePoint3d center) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipticArcData_setCenter(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMajor(Teigha.Core.OdGePoint3d major) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipticArcData_setMajor(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(major));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMinor(Teigha.Core.OdGePoint3d minor) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipticArcData_setMinor(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(minor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setStart(double start) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipticArcData_setStart(swigCPtr, start);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setEnd(double end) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipticArcData_setEnd(swigCPtr, end);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// center, major and minor must be existing point objects, because the native call writes into
  /// them through their pointers, while start and end come back as out values.
  /// </summary>
  public virtual OdTvResult get(Teigha.Core.OdGePoint3d center, Teigha.Core.OdGePoint3d major, Teigha.Core.OdGePoint3d minor, out double start, out double end) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipticArcData_get(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), Teigha.Core.OdGePoint3d.getCPtr(major), Teigha.Core.OdGePoint3d.getCPtr(minor), out start, out end);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each getter comes in a pair: this overload also reports the status through rc, and the
  /// parameterless overload below does not report it. The returned point is wrapped with ownership
  /// true, so its wrapper frees the native result on Dispose.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d getCenter(ref OdTvResult rc) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvEllipticArcData_getCenter__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getCenter() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvEllipticArcData_getCenter__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getMajor(ref OdTvResult rc) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvEllipticArcData_getMajor__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getMajor() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvEllipticArcData_getMajor__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getMinor(ref OdTvResult rc) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvEllipticArcData_getMinor__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getMinor() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvEllipticArcData_getMinor__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Plain doubles need no wrapping, so the native value is returned as is once no pending error is
  /// found.
  /// </summary>
  public virtual double getStart(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvEllipticArcData_getStart__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getStart() {
    double ret = TV_GlobalsPINVOKE.OdTvEllipticArcData_getStart__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getEnd(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvEllipticArcData_getEnd__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getEnd() {
    double ret = TV_GlobalsPINVOKE.OdTvEllipticArcData_getEnd__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The status of the native call comes back as an OdTvResult cast from the raw return value.
  /// </summary>
  public virtual OdTvResult setFilled(bool bFilled) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipticArcData_setFilled(swigCPtr, bFilled);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// bFilled as stored natively, with the call's status written to rc.
  /// </summary>
  public virtual bool getFilled(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvEllipticArcData_getFilled__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getFilled() {
    bool ret = TV_GlobalsPINVOKE.OdTvEllipticArcData_getFilled__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The thickness is passed through unchanged; the native call decides what the status reports.
  /// </summary>
  public virtual OdTvResult setThickness(double thickness) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEllipticArcData_setThickness(swigCPtr, thickness);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getThickness(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvEllipticArcData_getThickness__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getThickness() {
    double ret = TV_GlobalsPINVOKE.OdTvEllipticArcData_getThickness__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
