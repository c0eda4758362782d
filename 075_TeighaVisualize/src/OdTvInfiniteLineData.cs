/*
 * Wraps native data for an infinite line defined by two 3D points, which Type marks as either a
 * ray or a full line. Setters send the points or the type to the native object and return its
 * integer status cast to OdTvResult. Getters come in pairs: one reports the status through a ref
 * OdTvResult and one omits it. Every native call is followed by a check that rethrows any
 * exception the native side left pending. Dispose deletes the native object only when it is owned,
 * clears this class's pointer and then lets the base class release its handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Visualize {

public class OdTvInfiniteLineData : OdTvIObject {
  /// <summary>
  /// Pointer to this class's native type; the base class gets its own pointer, which the
  /// constructor produces with the upcast call.
  /// </summary>
  private HandleRef swigCPtr;
    private object locker = new object();
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvInfiniteLineData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvInfiniteLineData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvInfiniteLineData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvInfiniteLineData() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      // swigCMemOwn is not declared here; it is the ownership flag inherited from OdTvIObject.
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvInfiniteLineData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Runs after this class's handle has been zeroed, so the base releases its own handle last.
    base.Dispose();
  }

  /// <summary>
  /// Sets both points in one native call, instead of calling setFirst and setSecond separately.
  /// </summary>
  public virtual OdTvResult set(Teigha.Core.OdGePoint3d startPoint, Teigha.Core.OdGePoint3d endPoint) {
    int ret = TV_GlobalsPINVOKE.OdTvInfiniteLineData_set(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(startPoint), Teigha.Core.OdGePoint3d.getCPtr(endPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult setFirst(Teigha.Core.OdGePoint3d firstPoint) {
    int ret = TV_GlobalsPINVOKE.OdTvInfiniteLineData_setFirst(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(firstPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult setSecond(Teigha.Core.OdGePoint3d secondPoint) {
    int ret = TV_GlobalsPINVOKE.OdTvInfiniteLineData_setSecond(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(secondPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult setType(OdTvInfiniteLineData.Type ilt) {
    // The enum is sent as its integer value, 0 for kRay or 1 for kLine.
    int ret = TV_GlobalsPINVOKE.OdTvInfiniteLineData_setType(swigCPtr, (int)ilt);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult get(Teigha.Core.OdGePoint3d firstPoint, Teigha.Core.OdGePoint3d secondPoint) {
    // Passes the native pointers of the caller's two point objects rather than creating new ones;
    // the method itself returns only the status.
    int ret = TV_GlobalsPINVOKE.OdTvInfiniteLineData_get(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(firstPoint), Teigha.Core.OdGePoint3d.getCPtr(secondPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual Teigha.Core.OdGePoint3d getFirst(ref OdTvResult rc) {
    // rc receives the native status, and the returned point owns its native copy (true), so
    // disposing that point frees the copy.
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvInfiniteLineData_getFirst__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above without a status, so a failure is visible here only if native code
  /// leaves an exception pending.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d getFirst() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvInfiniteLineData_getFirst__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getSecond(ref OdTvResult rc) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvInfiniteLineData_getSecond__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getSecond() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvInfiniteLineData_getSecond__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvInfiniteLineData.Type getType(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvInfiniteLineData_getType__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    // Casting an int to an enum in C# does not check the value, so a number other than 0 or 1 is
    // returned unchanged as a Type.
    return (OdTvInfiniteLineData.Type)ret;
  }

  public virtual OdTvInfiniteLineData.Type getType() {
    int ret = TV_GlobalsPINVOKE.OdTvInfiniteLineData_getType__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvInfiniteLineData.Type)ret;
  }

  /// <summary>
  /// Uses default enum numbering, kRay = 0 and kLine = 1; setType sends these integers and getType
  /// casts them back.
  /// </summary>
  public enum Type {
    kRay,
    kLine
  }

}

}
