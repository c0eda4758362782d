/*
 * Wraps the native data that places a raster image in a scene: which image it refers to, its
 * origin and u/v axes, an optional 2D clip boundary with an inverted flag, brightness, contrast,
 * fade, and a background color for monochrome images. Every accessor forwards the stored handle to
 * a TV_GlobalsPINVOKE call and then rethrows any exception the native side left pending. Object
 * arguments go in as native pointers taken through their getCPtr helpers, and returned objects
 * come back as new wrappers that own their native memory. The handle is released once in a locked
 * Dispose, which the finalizer also calls.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy over native image placement data, holding its own typed pointer alongside the
/// upcast pointer kept by OdTvIObject.
/// </summary>
public class OdTvRasterImageData : OdTvIObject {
  /// <summary>
  /// Native pointer to the image data, set to a zero handle once the object is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock so concurrent Dispose calls cannot both delete the native object.
  /// </summary>
  private Object locker = new Object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvRasterImageData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvRasterImageData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvRasterImageData obj) {
    // A null argument becomes a zero handle, which is how a missing object is passed to native
    // calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvRasterImageData() {
    // The finalizer does nothing beyond calling Dispose.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // The ownership check runs again under the lock, and the flag is cleared before the
          // delete so the object is freed only once.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvRasterImageData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The wrapper keeps no pointer after disposal, so later calls pass a null handle.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Explicit disposal makes the finalizer unnecessary, and base.Dispose then releases the base
    // wrapper's state.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public virtual OdTvResult setImageId(OdTvRasterImageId imageId) {
    // A null imageId is sent as a zero pointer through OdTvRasterImageId.getCPtr rather than
    // failing in managed code.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImageData_setImageId(swigCPtr, OdTvRasterImageId.getCPtr(imageId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImageId getImageId(ref OdTvResult rc) {
    // The returned id is a new wrapper that owns its native copy, and rc receives the native
    // status.
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvRasterImageData_getImageId__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImageId getImageId() {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvRasterImageData_getImageId__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setOrientation(Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGeVector3d u, Teigha.Core.OdGeVector3d v) {
    // origin, u and v are passed by native pointer; a null argument becomes a zero pointer.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImageData_setOrientation(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(origin), Teigha.Core.OdGeVector3d.getCPtr(u), Teigha.Core.OdGeVector3d.getCPtr(v));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult getOrientation(Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGeVector3d u, Teigha.Core.OdGeVector3d v) {
    // The method returns only a status, so the orientation comes back through the caller's origin,
    // u and v objects, which must already exist.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImageData_getOrientation(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(origin), Teigha.Core.OdGeVector3d.getCPtr(u), Teigha.Core.OdGeVector3d.getCPtr(v));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setClipBoundary(OdTvPoint2dArray clipPoints) {
    // The points are passed by native pointer, so the array must stay alive for the duration of
    // the call.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImageData_setClipBoundary(swigCPtr, OdTvPoint2dArray.getCPtr(clipPoints));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult getClipBoundary(OdTvPoint2dArray clipPoints) {
    // Only a status is returned, so the boundary is read back through the supplied clipPoints
    // array.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImageData_getClipBoundary(swigCPtr, OdTvPoint2dArray.getCPtr(clipPoints));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getClipped(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvRasterImageData_getClipped__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getClipped() {
    bool ret = TV_GlobalsPINVOKE.OdTvRasterImageData_getClipped__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setClipInverted(bool val) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImageData_setClipInverted(swigCPtr, val);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getClipInverted(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvRasterImageData_getClipInverted__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getClipInverted() {
    bool ret = TV_GlobalsPINVOKE.OdTvRasterImageData_getClipInverted__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setBrightness(sbyte brightness) {
    // sbyte limits brightness to -128 through 127 on the managed side; any narrower range is
    // enforced by native code.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImageData_setBrightness(swigCPtr, brightness);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual sbyte getBrightness(ref OdTvResult rc) {
    sbyte ret = TV_GlobalsPINVOKE.OdTvRasterImageData_getBrightness__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual sbyte getBrightness() {
    sbyte ret = TV_GlobalsPINVOKE.OdTvRasterImageData_getBrightness__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setContrast(sbyte contrast) {
    // Uses the same sbyte range and forwarding as brightness.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImageData_setContrast(swigCPtr, contrast);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual sbyte getContrast(ref OdTvResult rc) {
    sbyte ret = TV_GlobalsPINVOKE.OdTvRasterImageData_getContrast__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual sbyte getContrast() {
    sbyte ret = TV_GlobalsPINVOKE.OdTvRasterImageData_getContrast__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setFade(sbyte fade) {
    // The fade value is forwarded as an sbyte, and only the status is returned.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImageData_setFade(swigCPtr, fade);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual sbyte getFade(ref OdTvResult rc) {
    sbyte ret = TV_GlobalsPINVOKE.OdTvRasterImageData_getFade__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual sbyte getFade() {
    sbyte ret = TV_GlobalsPINVOKE.OdTvRasterImageData_getFade__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeVector2d getImageSize(ref OdTvResult rc) {
    // The size comes back as a new OdGeVector2d that owns its native memory.
    Teigha.Core.OdGeVector2d ret = new Teigha.Core.OdGeVector2d(TV_GlobalsPINVOKE.OdTvRasterImageData_getImageSize__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeVector2d getImageSize() {
    Teigha.Core.OdGeVector2d ret = new Teigha.Core.OdGeVector2d(TV_GlobalsPINVOKE.OdTvRasterImageData_getImageSize__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMonochromeBackgroundColor(OdTvColorDef backgroundColor) {
    // The color is passed by native pointer, and a null color becomes a zero pointer.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImageData_setMonochromeBackgroundColor(swigCPtr, OdTvColorDef.getCPtr(backgroundColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvColorDef getMonochromeBackgroundColor(ref OdTvResult rc) {
    // The returned OdTvColorDef is created with ownership, so disposing it frees the native copy.
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvRasterImageData_getMonochromeBackgroundColor__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvColorDef getMonochromeBackgroundColor() {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvRasterImageData_getMonochromeBackgroundColor__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
