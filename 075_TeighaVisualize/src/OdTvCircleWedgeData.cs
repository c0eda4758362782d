/*
 * Wraps a native circle-wedge object described by three points (start, middle and end), letting
 * managed code set and read those points, a fill flag and a thickness. Each call passes this
 * wrapper's handle and the handles of any point arguments to a matching native entry point. It
 * then rethrows any pending native exception before returning. Getters come in pairs: one also
 * writes an OdTvResult status into a ref argument, the other returns only the value. Dispose,
 * which the finalizer also reaches, deletes the native object only when this wrapper owns it.
 */
namespace Teigha.Visualize {
using System;
using System.Runtime.InteropServices;

using Teigha.Core;

public class OdTvCircleWedgeData : OdTvIObject {

  /// <summary>
  /// Handle to the native wedge object used by every call here; Dispose sets it to a zero handle
  /// once the object has been released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that serialises the ownership check and the delete in Dispose.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base class gets the upcast pointer, while this class keeps the raw one for its own calls.
  /// cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvCircleWedgeData(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvCircleWedgeData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvCircleWedgeData obj) {
    // A null wrapper becomes a zero handle, so the native function sees a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvCircleWedgeData() {
    // Runs only if Dispose was never called, because Dispose suppresses finalization.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // Rechecking the handle and the ownership flag under the lock ensures the native delete
        // runs at most once per wrapper, even when two callers pass the outer check together.
        lock (locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvCircleWedgeData(swigCPtr);
          }
        }
        swigCMemOwn = false;        
      }
      // A zero handle makes any later Dispose do nothing but the base call.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // base.Dispose runs after this class has cleared its own handle, so the base can run its own
    // cleanup.
    base.Dispose();
  }

  /// <summary>
  /// Sets all three points in one call; setStart, setMiddle and setEnd each change a single point.
  /// </summary>
  public virtual OdTvResult set(OdGePoint3d startPoint, OdGePoint3d middlePoint, OdGePoint3d endPoint) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleWedgeData_set(swigCPtr, OdGePoint3d.getCPtr(startPoint), OdGePoint3d.getCPtr(middlePoint), OdGePoint3d.getCPtr(endPoint));
    // Any exception the native side recorded is thrown here, after the result is read and before
    // it is returned.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setStart(OdGePoint3d start) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleWedgeData_setStart(swigCPtr, OdGePoint3d.getCPtr(start));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMiddle(OdGePoint3d middle) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleWedgeData_setMiddle(swigCPtr, OdGePoint3d.getCPtr(middle));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setEnd(OdGePoint3d end) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleWedgeData_setEnd(swigCPtr, OdGePoint3d.getCPtr(end));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each point argument is a handle to a caller-created object that the native call can write the
  /// current start, middle and end into; a null argument passes as a null pointer through getCPtr.
  /// </summary>
  public virtual OdTvResult get(OdGePoint3d startPoint, OdGePoint3d middlePoint, OdGePoint3d endPoint) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleWedgeData_get(swigCPtr, OdGePoint3d.getCPtr(startPoint), OdGePoint3d.getCPtr(middlePoint), OdGePoint3d.getCPtr(endPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The status of the read is written into rc; the overload below returns no status.
  /// </summary>
  public virtual OdGePoint3d getStart(ref OdTvResult rc) {
    // The true flag gives the returned point ownership of its native copy, so disposing or
    // finalizing that point frees it.
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvCircleWedgeData_getStart__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getStart() {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvCircleWedgeData_getStart__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getMiddle(ref OdTvResult rc) {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvCircleWedgeData_getMiddle__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getMiddle() {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvCircleWedgeData_getMiddle__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getEnd(ref OdTvResult rc) {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvCircleWedgeData_getEnd__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getEnd() {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvCircleWedgeData_getEnd__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the fill flag; getFilled returns it, with or without a status.
  /// </summary>
  public virtual OdTvResult setFilled(bool bFilled) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleWedgeData_setFilled(swigCPtr, bFilled);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getFilled(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvCircleWedgeData_getFilled__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getFilled() {
    bool ret = TV_GlobalsPINVOKE.OdTvCircleWedgeData_getFilled__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Thickness is forwarded unchanged, with no managed range check.
  /// </summary>
  public virtual OdTvResult setThickness(double thickness) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCircleWedgeData_setThickness(swigCPtr, thickness);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getThickness(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvCircleWedgeData_getThickness__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getThickness() {
    double ret = TV_GlobalsPINVOKE.OdTvCircleWedgeData_getThickness__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
