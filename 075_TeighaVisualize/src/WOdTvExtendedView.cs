/*
 * Wraps a native extended view built over a view id and gives managed code camera control: preset
 * view directions, explicit camera setup, roll, orbit, zooming, render mode, visual style, a WCS
 * view toggle, cached extents and animation settings. Each method forwards the stored native
 * handle and its arguments to a TV_GlobalsPINVOKE entry and rethrows any exception the native call
 * left pending. Most setters are virtual so derived classes can override them, while getters are
 * not. The class keeps its own ownership flag and, having no wrapper base, disposes only its own
 * native object.
 */
namespace Teigha.Visualize {
  using System;
  using System.Runtime.InteropServices;

  public class OdTvExtendedView : System.IDisposable {
    /// <summary>
    /// Native pointer used by every call; it is reset to a zero handle once disposed.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native view on Dispose; it is protected so derived
    /// wrappers can read it.
    /// </summary>
    protected bool swigCMemOwn;
    /// <summary>
    /// Per-instance lock that serializes the recheck and delete in Dispose so concurrent calls
    /// delete only once.
    /// </summary>
    private object locker = new object();
    
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvExtendedView(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvExtendedView obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Finalizer falls back on Dispose for wrappers never disposed explicitly.
    /// </summary>
    ~OdTvExtendedView() {
      Dispose();
    }

    /// <summary>
    /// Virtual so derived wrappers can extend cleanup. The flag and handle are rechecked inside the
    /// lock, and the flag is cleared before delete_OdTvExtendedView, so a second caller skips the
    /// delete. The handle is then zeroed and finalization suppressed.
    /// </summary>
    public virtual void Dispose() {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          lock (locker)
          {
            if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn)
            {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvExtendedView(swigCPtr);
            }
          }        
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }

  

  /// <summary>
  /// Builds a new native extended view for viewId and owns it; a null viewId is passed as a zero
  /// pointer.
  /// </summary>
  public OdTvExtendedView(OdTvGsViewId viewId) : this(TV_GlobalsPINVOKE.new_OdTvExtendedView(OdTvGsViewId.getCPtr(viewId)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvGsViewId getViewId() {
    // Wraps the returned view id as owning, so each call yields a separate wrapper that must be
    // disposed on its own.
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvExtendedView_getViewId(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values cross to native code as ints, so their numbers must stay fixed: kCustom is -1 and the
  /// ten presets run from 0 to 9.
  /// </summary>
  public enum e3DViewType {
    kCustom = -1,
kTop = 0,
kBottom = 1,
kLeft = 2,
kRight = 3,
kFront = 4,
kBack = 5,
kSW = 6,
kSE = 7,
kNE = 8,
kNW = 9
  }

  /// <summary>
  /// Forwards zoomToExtents along with the type; the one-argument overload calls a separate native
  /// entry without it.
  /// </summary>
  public virtual void setViewType(OdTvExtendedView.e3DViewType type, bool zoomToExtents) {
    TV_GlobalsPINVOKE.OdTvExtendedView_setViewType__SWIG_0(swigCPtr, (int)type, zoomToExtents);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setViewType(OdTvExtendedView.e3DViewType type) {
    TV_GlobalsPINVOKE.OdTvExtendedView_setViewType__SWIG_1(swigCPtr, (int)type);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Casts the native int back to the enum, so a number outside this list would come back as an
  /// unnamed enum value rather than failing.
  /// </summary>
  public OdTvExtendedView.e3DViewType getViewType() {
    OdTvExtendedView.e3DViewType ret = (OdTvExtendedView.e3DViewType)TV_GlobalsPINVOKE.OdTvExtendedView_getViewType(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the camera from position, target and up vector plus field width and height. The
  /// projection is passed as its int value, and the five-argument overload omits it.
  /// </summary>
  public virtual void setView(Teigha.Core.OdGePoint3d position, Teigha.Core.OdGePoint3d target, Teigha.Core.OdGeVector3d upVector, double fieldWidth, double fieldHeight, OdTvGsView.Projection projectionType) {
    TV_GlobalsPINVOKE.OdTvExtendedView_setView__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(position), Teigha.Core.OdGePoint3d.getCPtr(target), Teigha.Core.OdGeVector3d.getCPtr(upVector), fieldWidth, fieldHeight, (int)projectionType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setView(Teigha.Core.OdGePoint3d position, Teigha.Core.OdGePoint3d target, Teigha.Core.OdGeVector3d upVector, double fieldWidth, double fieldHeight) {
    TV_GlobalsPINVOKE.OdTvExtendedView_setView__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(position), Teigha.Core.OdGePoint3d.getCPtr(target), Teigha.Core.OdGeVector3d.getCPtr(upVector), fieldWidth, fieldHeight);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overload with pt also passes a point's native pointer; the one-argument overload calls a
  /// separate native entry without one.
  /// </summary>
  public virtual void roll(double rollAngle, Teigha.Core.OdGePoint3d pt) {
    TV_GlobalsPINVOKE.OdTvExtendedView_roll__SWIG_0(swigCPtr, rollAngle, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void roll(double rollAngle) {
    TV_GlobalsPINVOKE.OdTvExtendedView_roll__SWIG_1(swigCPtr, rollAngle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes both orbit amounts; as with roll, the overload without pt calls a separate native
  /// entry.
  /// </summary>
  public virtual void orbit(double xOrbit, double yOrbit, Teigha.Core.OdGePoint3d pt) {
    TV_GlobalsPINVOKE.OdTvExtendedView_orbit__SWIG_0(swigCPtr, xOrbit, yOrbit, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void orbit(double xOrbit, double yOrbit) {
    TV_GlobalsPINVOKE.OdTvExtendedView_orbit__SWIG_1(swigCPtr, xOrbit, yOrbit);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void zoomToExtents() {
    TV_GlobalsPINVOKE.OdTvExtendedView_zoomToExtents__SWIG_0(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes both corner points by native pointer; the parameterless overload uses a separate native
  /// entry.
  /// </summary>
  public virtual void zoomToExtents(Teigha.Core.OdGePoint3d minPt, Teigha.Core.OdGePoint3d maxPt) {
    TV_GlobalsPINVOKE.OdTvExtendedView_zoomToExtents__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(minPt), Teigha.Core.OdGePoint3d.getCPtr(maxPt));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void zoomIn() {
    TV_GlobalsPINVOKE.OdTvExtendedView_zoomIn(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void zoomOut() {
    TV_GlobalsPINVOKE.OdTvExtendedView_zoomOut(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes two 2D corner points, each passed by native pointer.
  /// </summary>
  public virtual void zoomToWindow(Teigha.Core.OdGePoint2d lowerLeft, Teigha.Core.OdGePoint2d upperRight) {
    TV_GlobalsPINVOKE.OdTvExtendedView_zoomToWindow(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(lowerLeft), Teigha.Core.OdGePoint2d.getCPtr(upperRight));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setEnabledWCS(bool bEnable) {
    TV_GlobalsPINVOKE.OdTvExtendedView_setEnabledWCS(swigCPtr, bEnable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getEnabledWCS() {
    bool ret = TV_GlobalsPINVOKE.OdTvExtendedView_getEnabledWCS(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like getViewId, returns an owning wrapper that the caller must dispose.
  /// </summary>
  public OdTvGsViewId getWCSViewId() {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvExtendedView_getWCSViewId(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the mode as its int value and returns the native bool result; getRenderMode casts the
  /// native int back.
  /// </summary>
  public virtual bool setRenderMode(OdTvGsView.RenderMode mode) {
    bool ret = TV_GlobalsPINVOKE.OdTvExtendedView_setRenderMode(swigCPtr, (int)mode);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvGsView.RenderMode getRenderMode() {
    OdTvGsView.RenderMode ret = (OdTvGsView.RenderMode)TV_GlobalsPINVOKE.OdTvExtendedView_getRenderMode(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setZoomScale(double zoomScale) {
    TV_GlobalsPINVOKE.OdTvExtendedView_setZoomScale(swigCPtr, zoomScale);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getZoomScale() {
    double ret = TV_GlobalsPINVOKE.OdTvExtendedView_getZoomScale(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the bounding block by native pointer; a null argument becomes a zero pointer.
  /// </summary>
  public void setViewExtentsForCaching(Teigha.Core.OdGeBoundBlock3d pCachedExt) {
    TV_GlobalsPINVOKE.OdTvExtendedView_setViewExtentsForCaching(swigCPtr, Teigha.Core.OdGeBoundBlock3d.getCPtr(pCachedExt));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The caller supplies the box object and only its native pointer is passed; the bool result
  /// comes from the native call.
  /// </summary>
  public bool getCachedExtents(Teigha.Core.OdGeBoundBlock3d extents) {
    bool ret = TV_GlobalsPINVOKE.OdTvExtendedView_getCachedExtents(swigCPtr, Teigha.Core.OdGeBoundBlock3d.getCPtr(extents));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The style id is passed through an opaque pointer wrapper type, so a null argument becomes a
  /// zero pointer.
  /// </summary>
  public virtual bool setVisualStyle(SWIGTYPE_p_OdTvVisualStyleId visualStyleId) {
    bool ret = TV_GlobalsPINVOKE.OdTvExtendedView_setVisualStyle(swigCPtr, SWIGTYPE_p_OdTvVisualStyleId.getCPtr(visualStyleId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setAnimationEnabled(bool enable) {
    TV_GlobalsPINVOKE.OdTvExtendedView_setAnimationEnabled(swigCPtr, enable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setAnimationDuration(double duration) {
    TV_GlobalsPINVOKE.OdTvExtendedView_setAnimationDuration(swigCPtr, duration);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getAnimationEnabled() {
    bool ret = TV_GlobalsPINVOKE.OdTvExtendedView_getAnimationEnabled(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getAnimationDuration() {
    double ret = TV_GlobalsPINVOKE.OdTvExtendedView_getAnimationDuration(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null for a zero pointer, else a non-owning wrapper, so disposing it leaves the native
  /// animation in place.
  /// </summary>
  public OdTvAnimation getAnimation() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvExtendedView_getAnimation(swigCPtr);
    OdTvAnimation ret = (cPtr == IntPtr.Zero) ? null : new OdTvAnimation(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void resetAnimation() {
    TV_GlobalsPINVOKE.OdTvExtendedView_resetAnimation(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
