/*
 * Wraps native cylinder data, described by a polyline of axis points, a radius per point and a
 * capping mode. Each setter and getter is a single native call. Its integer result is cast to
 * `OdTvResult` or `Capping`, and any pending native exception is rethrown. Returned arrays are
 * wrapped without ownership. Disposal deletes an owned native object once, clears the handle, then
 * chains to the base wrapper.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

/// <summary>
///  
///            The C# wrapper for the <exref target="TvModuleNamespace::OdTvCylinderData" /> class.
///            
/// </summary>
public class OdTvCylinderData : OdTvIObject {
  /// <summary>
  /// Raw native pointer for this class; the base gets the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Serializes native deletion between `Dispose` and the finalizer.
  /// </summary>
  private object locker = new object();  

  /// <summary>
  /// Ownership passes to the base through `cMemoryOwn`; only an owning wrapper deletes in
  /// `Dispose`.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvCylinderData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvCylinderData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvCylinderData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvCylinderData() {
    Dispose();
  }

  /// <summary>
  /// Double-checked under the lock so the native object is deleted at most once; the shared flag is
  /// cleared before `base.Dispose` runs.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvCylinderData(swigCPtr);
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
  /// Marshalled as int with default numbering: `kNone`=0, `kFirst`=1, `kSecond`=2, `kBoth`=3.
  /// </summary>
  public enum Capping {
    kNone,
    kFirst,
    kSecond,
    kBoth
  }

  /// <summary>
  /// Two-point form; the native side writes the resulting radius into the `out` parameter, and
  /// `caps` crosses as its int value.
  /// </summary>
  public virtual OdTvResult setParam(Teigha.Core.OdGePoint3d point1, Teigha.Core.OdGePoint3d point2, out double radius, OdTvCylinderData.Capping caps) {
    int ret = TV_GlobalsPINVOKE.OdTvCylinderData_setParam__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(point1), Teigha.Core.OdGePoint3d.getCPtr(point2), out radius, (int)caps);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }


  /// <summary>
  /// Multi-point form: the point and radius arrays are passed by native handle, so a null array
  /// becomes a zero handle.
  /// </summary>
  public virtual OdTvResult setParam(OdTvPointArray points, Teigha.Core.OdGeDoubleArray radii, OdTvCylinderData.Capping caps) {
    int ret = TV_GlobalsPINVOKE.OdTvCylinderData_setParam__SWIG_1(swigCPtr, OdTvPointArray.getCPtr(points), Teigha.Core.OdGeDoubleArray.getCPtr(radii), (int)caps);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }


  /// <summary>
  /// The arrays are passed by handle and `cap` by `ref`, so the native side can write the current
  /// values back to the caller.
  /// </summary>
  public virtual OdTvResult getParam(OdTvPointArray points, Teigha.Core.OdGeDoubleArray radii, ref OdTvCylinderData.Capping cap) {
    int ret = TV_GlobalsPINVOKE.OdTvCylinderData_getParam(swigCPtr, OdTvPointArray.getCPtr(points), Teigha.Core.OdGeDoubleArray.getCPtr(radii), ref cap);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }


  public virtual OdTvResult setPoints(OdTvPointArray points) {
    int ret = TV_GlobalsPINVOKE.OdTvCylinderData_setPoints(swigCPtr, OdTvPointArray.getCPtr(points));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }


  public virtual OdTvResult setRadii(Teigha.Core.OdGeDoubleArray radius) {
    int ret = TV_GlobalsPINVOKE.OdTvCylinderData_setRadii(swigCPtr, Teigha.Core.OdGeDoubleArray.getCPtr(radius));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }


  /// <summary>
  /// Changes only the capping; points and radii are left to their own setters.
  /// </summary>
  public virtual OdTvResult setCaps(OdTvCylinderData.Capping caps) {
    int ret = TV_GlobalsPINVOKE.OdTvCylinderData_setCaps(swigCPtr, (int)caps);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }


  /// <summary>
  /// The array is wrapped with ownership `false`, so disposing it frees no native memory; `rc`
  /// receives the status code.
  /// </summary>
  public virtual OdTvPointArray getPoints(ref OdTvResult rc) {
    OdTvPointArray ret = new OdTvPointArray(TV_GlobalsPINVOKE.OdTvCylinderData_getPoints__SWIG_0(swigCPtr, ref rc), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Same as the overload above but without a status code, so failures surface only through the
  /// array's contents or an exception.
  /// </summary>
  public virtual OdTvPointArray getPoints() {
    OdTvPointArray ret = new OdTvPointArray(TV_GlobalsPINVOKE.OdTvCylinderData_getPoints__SWIG_1(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Like `getPoints`, the returned array does not own its native memory, and `rc` carries the
  /// status.
  /// </summary>
  public virtual Teigha.Core.OdGeDoubleArray getRadii(ref OdTvResult rc) {
    Teigha.Core.OdGeDoubleArray ret = new Teigha.Core.OdGeDoubleArray(TV_GlobalsPINVOKE.OdTvCylinderData_getRadii__SWIG_0(swigCPtr, ref rc), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  public virtual Teigha.Core.OdGeDoubleArray getRadii() {
    Teigha.Core.OdGeDoubleArray ret = new Teigha.Core.OdGeDoubleArray(TV_GlobalsPINVOKE.OdTvCylinderData_getRadii__SWIG_1(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// The int is cast back to `Capping` without a range check, so an unexpected native value yields
  /// an unnamed enum value rather than an error.
  /// </summary>
  public virtual OdTvCylinderData.Capping getCaps(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvCylinderData_getCaps__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvCylinderData.Capping)ret;
  }


  public virtual OdTvCylinderData.Capping getCaps() {
    int ret = TV_GlobalsPINVOKE.OdTvCylinderData_getCaps__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvCylinderData.Capping)ret;
  }

}
}
