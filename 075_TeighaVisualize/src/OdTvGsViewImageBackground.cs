/*
 * Wraps a native image-background object so managed code can set and read its image file, fit,
 * aspect, tiling, offset, scale and name settings. Each accessor hands the pointer in swigCPtr to
 * a TV_GlobalsPINVOKE entry point, then rethrows any error the native call left pending, so
 * failures surface as managed exceptions as well as through the OdTvResult codes. Each getter has
 * two overloads: one reports status through a ref OdTvResult and one does not. Dispose deletes the
 * native object only when this wrapper owns it, then passes control on to OdTvHandledIObject.
 */
namespace Teigha.Visualize {
using System;
using System.Runtime.InteropServices;

public class OdTvGsViewImageBackground : OdTvHandledIObject {
  /// <summary>
  /// Pointer to the native object at this class's level. The base class stores its own upcast
  /// pointer, so the two levels hold separate handles to the same object. It is reset to a zero
  /// handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Serialises the ownership check in Dispose, so the finalizer and an explicit Dispose cannot
  /// both reach the native delete.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base constructor receives cPtr converted by OdTvGsViewImageBackground_SWIGUpcast, while
  /// this level stores cPtr unchanged. cMemoryOwn decides whether Dispose deletes the native
  /// object. HandleRef keeps this wrapper from being collected while a native call that uses the
  /// handle is still running.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvGsViewImageBackground(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGsViewImageBackground_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used when this object is passed to native calls. A null wrapper becomes a zero handle, so the
  /// native side gets a null pointer instead of the call throwing NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvGsViewImageBackground obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers that are never disposed explicitly. Dispose suppresses finalization, so after
  /// an explicit call this finalizer no longer runs.
  /// </summary>
  ~OdTvGsViewImageBackground() {
    Dispose();
  }

  public override void Dispose() {
    // A zero handle marks an already disposed object, so a repeated call skips straight to
    // GC.SuppressFinalize and base.Dispose.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        // The test is repeated inside the lock because another thread may have disposed the object
        // after the outer check. Ownership is cleared before the delete, so a second caller sees
        // false and cannot delete twice.
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvGsViewImageBackground(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // swigCMemOwn is inherited from the same field OdTvHandledIObject uses, and it is already
    // false here. The base Dispose therefore only clears its own handle and deletes nothing.
    base.Dispose();
  }

  /// <summary>
  /// The native status is captured before the pending-exception check, so a native error throws
  /// instead of returning that status.
  /// </summary>
  public virtual OdTvResult setImageFilename(string filename) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsViewImageBackground_setImageFilename(swigCPtr, filename);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call writes its status into rc. Because rc is a ref parameter, the caller must
  /// initialise it before calling.
  /// </summary>
  public virtual string getImageFilename(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getImageFilename__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without rc, a pending native exception is the only failure this wrapper can report.
  /// </summary>
  public virtual string getImageFilename() {
    string ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getImageFilename__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flag goes straight to the native call. This wrapper does not check it against the
  /// aspect-ratio or tiling flags.
  /// </summary>
  public virtual OdTvResult setFitToScreen(bool bFitToScreen) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsViewImageBackground_setFitToScreen(swigCPtr, bFitToScreen);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getFitToScreen(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getFitToScreen__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getFitToScreen() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getFitToScreen__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMaintainAspectRatio(bool bMaintainAspectRatio) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsViewImageBackground_setMaintainAspectRatio(swigCPtr, bMaintainAspectRatio);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getMaintainAspectRatio(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getMaintainAspectRatio__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getMaintainAspectRatio() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getMaintainAspectRatio__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setUseTiling(bool bUseTiling) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsViewImageBackground_setUseTiling(swigCPtr, bUseTiling);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getUseTiling(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getUseTiling__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getUseTiling() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getUseTiling__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Offsets and scales are passed as raw doubles with no range check, so zero, negative or NaN
  /// values reach the native object unchanged. The result shows only in the returned OdTvResult or
  /// in a pending exception.
  /// </summary>
  public virtual OdTvResult setXOffset(double dXOffset) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsViewImageBackground_setXOffset(swigCPtr, dXOffset);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getXOffset(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getXOffset__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getXOffset() {
    double ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getXOffset__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setYOffset(double dYOffset) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsViewImageBackground_setYOffset(swigCPtr, dYOffset);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getYOffset(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getYOffset__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getYOffset() {
    double ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getYOffset__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setXScale(double dXScale) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsViewImageBackground_setXScale(swigCPtr, dXScale);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getXScale(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getXScale__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getXScale() {
    double ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getXScale__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setYScale(double dYScale) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsViewImageBackground_setYScale(swigCPtr, dYScale);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getYScale(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getYScale__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getYScale() {
    double ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getYScale__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name is marshalled as a string by TV_GlobalsPINVOKE, and the native status is returned as
  /// OdTvResult.
  /// </summary>
  public virtual OdTvResult setName(string sName) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsViewImageBackground_setName(swigCPtr, sName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getName(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getName() {
    string ret = TV_GlobalsPINVOKE.OdTvGsViewImageBackground_getName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
