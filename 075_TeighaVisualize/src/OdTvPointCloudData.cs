/*
 * Wraps a native point cloud object so managed code can set, read and edit its points and the
 * colour, normal and size of each point. Each method forwards its arguments as native handles to
 * one TV_GlobalsPINVOKE entry. It then rethrows any exception the native side left pending before
 * returning. Setters and editors report success or failure as an OdTvResult, and most getters come
 * in pairs: one fills a ref OdTvResult, the other gives no status. The native pointer is kept in
 * swigCPtr until Dispose, which deletes the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
namespace Teigha.Visualize {

public class OdTvPointCloudData : OdTvIObject {
  /// <summary>
  /// Hides the base field: this keeps the pointer as the point cloud type, while the base class
  /// gets the upcast pointer from the constructor.
  /// </summary>
  internal new HandleRef swigCPtr;
  /// <summary>
  /// Serialises the ownership check in Dispose, so the finalizer thread and an explicit Dispose
  /// call cannot both delete the native object.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn true makes this wrapper responsible for deleting the native object, and false
  /// leaves it alive after Dispose.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvPointCloudData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvPointCloudData_SWIGUpcast(cPtr), cMemoryOwn) {
    // Putting this wrapper in the HandleRef keeps it reachable for the GC while a native call that
    // uses the handle is running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls get a null pointer and no managed
  /// NullReferenceException is thrown here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvPointCloudData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose from the finalizer, so an owning wrapper that was never disposed still deletes
  /// its native object once collected.
  /// </summary>
  ~OdTvPointCloudData() {
    Dispose();
  }

  public override void Dispose() {
    // A zero handle means Dispose already ran, so later calls skip the delete and only reach
    // SuppressFinalize and base.Dispose.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock because another thread may have cleared the handle or the
          // ownership flag between the outer checks and taking the lock.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the native delete, so a re-entrant Dispose cannot delete
            // the same object twice.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvPointCloudData(swigCPtr);
          }
        }
      }
      // Also cleared for wrappers that never owned the object; swigCMemOwn is not declared here,
      // so base.Dispose reads the cleared inherited flag.
      swigCMemOwn = false;
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // After an explicit Dispose there is nothing left for the finalizer to release.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public virtual OdTvResult setParam(OdTvPointArray points) {
    // A null points array reaches the native side as a zero handle through getCPtr.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_setParam__SWIG_0(swigCPtr, OdTvPointArray.getCPtr(points));
    // If the native call recorded an exception, ret is dropped and the caller gets that exception
    // instead; every wrapper method below follows this pattern.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setParam(Teigha.Core.OdGePoint3d[] nPoints) {
    // The points reach native code through the unmanaged buffer this helper returns, and the
    // finally block frees it whether the call returns or throws.
    IntPtr ptrPoints = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
    try
    {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_setParam__SWIG_1(swigCPtr, ptrPoints);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
    }
    finally
    {
      // Once this runs ptrPoints is invalid, so the native call must be done with it before
      // returning.
      Marshal.FreeCoTaskMem(ptrPoints);
    }
  }

  public virtual OdTvPointArray getParam(ref OdTvResult rc) {
    // false: disposing the returned array wrapper never deletes the native array.
    OdTvPointArray ret = new OdTvPointArray(TV_GlobalsPINVOKE.OdTvPointCloudData_getParam__SWIG_0(swigCPtr, ref rc), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry that takes no status, so a failure cannot be seen through a
  /// result code here.
  /// </summary>
  public virtual OdTvPointArray getParam() {
    OdTvPointArray ret = new OdTvPointArray(TV_GlobalsPINVOKE.OdTvPointCloudData_getParam__SWIG_1(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getPointsCount(ref OdTvResult rc) {
    // rc receives the native status; check it before trusting the count.
    int ret = TV_GlobalsPINVOKE.OdTvPointCloudData_getPointsCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getPointsCount() {
    int ret = TV_GlobalsPINVOKE.OdTvPointCloudData_getPointsCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult editPointsViaRange(uint startPos, OdTvPointArray points) {
    // startPos is unsigned, so a negative start index cannot be passed to this editor.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_editPointsViaRange__SWIG_0(swigCPtr, startPos, OdTvPointArray.getCPtr(points));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload passes a count and the handle of a single OdGePoint3d wrapper, not an array.
  /// </summary>
  public virtual OdTvResult editPointsViaRange(uint startPos, uint nPoints, Teigha.Core.OdGePoint3d points) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_editPointsViaRange__SWIG_1(swigCPtr, startPos, nPoints, Teigha.Core.OdGePoint3d.getCPtr(points));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult editPointsViaList(Teigha.Core.OdInt32Array indPoints, OdTvPointArray points) {
    // The index list goes as the raw handle taken from its HandleRef, while points goes as a
    // HandleRef.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_editPointsViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indPoints).Handle, OdTvPointArray.getCPtr(points));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// indPoints is one uint passed by reference, so the native side receives its address and can
  /// write back to the caller's variable.
  /// </summary>
  public virtual OdTvResult editPointsViaList(uint nPoints, ref uint indPoints, Teigha.Core.OdGePoint3d points) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_editPointsViaList__SWIG_1(swigCPtr, nPoints, ref indPoints, Teigha.Core.OdGePoint3d.getCPtr(points));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setPointSize(int pointSize) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_setPointSize(swigCPtr, pointSize);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getPointSize(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvPointCloudData_getPointSize__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getPointSize() {
    int ret = TV_GlobalsPINVOKE.OdTvPointCloudData_getPointSize__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Here nCount and indPoints are plain ints and colors is a single colour wrapper.
  /// </summary>
  public virtual OdTvResult setPointColorsViaList(int nCount, int indPoints, OdTvRGBColorDef colors) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_setPointColorsViaList__SWIG_0(swigCPtr, nCount, indPoints, OdTvRGBColorDef.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setPointColorsViaList(Teigha.Core.OdInt32Array indPoints, OdTvRGBColorDefArray colors) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_setPointColorsViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indPoints).Handle, OdTvRGBColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes one colour wrapper together with the whole index list, unlike the overload above, which
  /// takes a colour array.
  /// </summary>
  public virtual OdTvResult setPointColorsViaList(Teigha.Core.OdInt32Array indPoints, OdTvRGBColorDef color) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_setPointColorsViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indPoints).Handle, OdTvRGBColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setPointColorsViaRange(int indStart, int nCount, OdTvRGBColorDef color) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_setPointColorsViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvRGBColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setPointColorsViaRange(int indStart, OdTvRGBColorDefArray colors) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_setPointColorsViaRange__SWIG_1(swigCPtr, indStart, OdTvRGBColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller supplies the colors array and it is passed by handle; the return value carries the
  /// status.
  /// </summary>
  public virtual OdTvResult getPointColorsViaRange(int indStart, int nCount, OdTvRGBColorDefArray colors) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_getPointColorsViaRange(swigCPtr, indStart, nCount, OdTvRGBColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult getPointColorsViaList(Teigha.Core.OdInt32Array indPoints, OdTvRGBColorDefArray colors) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_getPointColorsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indPoints).Handle, OdTvRGBColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRGBColorDef getPointColor(int ind, ref OdTvResult rc) {
    // true: the returned colour wrapper owns its native object and deletes it when disposed or
    // finalized.
    OdTvRGBColorDef ret = new OdTvRGBColorDef(TV_GlobalsPINVOKE.OdTvPointCloudData_getPointColor__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRGBColorDef getPointColor(int ind) {
    OdTvRGBColorDef ret = new OdTvRGBColorDef(TV_GlobalsPINVOKE.OdTvPointCloudData_getPointColor__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same argument layout as the single-colour list overload: two plain ints and one vector
  /// wrapper.
  /// </summary>
  public virtual OdTvResult setPointNormalsViaList(int nCount, int indPoints, Teigha.Core.OdGeVector3d vectors) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_setPointNormalsViaList__SWIG_0(swigCPtr, nCount, indPoints, Teigha.Core.OdGeVector3d.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setPointNormalsViaList(Teigha.Core.OdInt32Array indPoints, OdTvVectorArray vectors) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_setPointNormalsViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indPoints).Handle, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setPointNormalsViaList(Teigha.Core.OdInt32Array indPoints, Teigha.Core.OdGeVector3d vector) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_setPointNormalsViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indPoints).Handle, Teigha.Core.OdGeVector3d.getCPtr(vector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setPointNormalsViaRange(int indStart, int nCount, Teigha.Core.OdGeVector3d vector) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_setPointNormalsViaRange__SWIG_0(swigCPtr, indStart, nCount, Teigha.Core.OdGeVector3d.getCPtr(vector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setPointNormalsViaRange(int indStart, OdTvVectorArray vectors) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_setPointNormalsViaRange__SWIG_1(swigCPtr, indStart, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller supplies the output vectors array and it is passed by handle; the return value
  /// carries the status.
  /// </summary>
  public virtual OdTvResult getPointNormalsViaRange(int indStart, int nCount, OdTvVectorArray vectors) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_getPointNormalsViaRange(swigCPtr, indStart, nCount, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult getPointNormalsViaList(Teigha.Core.OdInt32Array indPoints, OdTvVectorArray vectors) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvPointCloudData_getPointNormalsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indPoints).Handle, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeVector3d getPointNormal(int ind, ref OdTvResult rc) {
    // true: the returned vector wrapper owns its native object and deletes it on Dispose or
    // finalization.
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvPointCloudData_getPointNormal__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeVector3d getPointNormal(int ind) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvPointCloudData_getPointNormal__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
