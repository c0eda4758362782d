/*
 * Holds a native texture mapping setup behind a managed handle: tiling for U and V, a transform
 * matrix, sample size, offset and rotation. Each method passes swigCPtr to a native entry point,
 * then checks for a pending native exception and throws it before any result is returned. Wrappers
 * made by the public constructors own their native object and free it in Dispose or the finalizer.
 * The wrappers returned by Assign and transform do not own what they point to.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;

namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvTextureMapper : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; set from the constructor argument and
  /// cleared once deletion has been handled.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvTextureMapper(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the pointer to this object, so the wrapper stays alive for the duration of a
    // native call that uses it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvTextureMapper obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of a
    // managed NullReferenceException being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvTextureMapper() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Second check under the lock lets only one of Dispose and the finalizer delete the
          // native object.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvTextureMapper(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // After the first Dispose the finalizer is suppressed, so cleanup is not repeated.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Members are sent to native code as their int positions (kInheritTiling 0 through kMirror 4),
  /// so reordering them changes what each stored tiling means.
  /// </summary>
  public enum Tiling {
    kInheritTiling,
    kTile,
    kCrop,
    kClamp,
    kMirror
  }
  
  public OdTvTextureMapper() : this(TV_GlobalsPINVOKE.new_OdTvTextureMapper__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the given mapper into a new native object that this wrapper owns; a null argument
  /// reaches native code as a null pointer.
  /// </summary>
  public OdTvTextureMapper(OdTvTextureMapper mapper) : this(TV_GlobalsPINVOKE.new_OdTvTextureMapper__SWIG_1(OdTvTextureMapper.getCPtr(mapper)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvTextureMapper Assign(OdTvTextureMapper mapper) {
    // Wrapped with ownership false, so disposing the returned object never deletes native memory.
    OdTvTextureMapper ret = new OdTvTextureMapper(TV_GlobalsPINVOKE.OdTvTextureMapper_Assign(swigCPtr, OdTvTextureMapper.getCPtr(mapper)), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(OdTvTextureMapper mapper) {
    bool ret = TV_GlobalsPINVOKE.OdTvTextureMapper_IsEqual(swigCPtr, OdTvTextureMapper.getCPtr(mapper));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(OdTvTextureMapper mapper) {
    bool ret = TV_GlobalsPINVOKE.OdTvTextureMapper_IsNotEqual(swigCPtr, OdTvTextureMapper.getCPtr(mapper));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setUTiling(OdTvTextureMapper.Tiling tiling) {
    TV_GlobalsPINVOKE.OdTvTextureMapper_setUTiling(swigCPtr, (int)tiling);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVTiling(OdTvTextureMapper.Tiling tiling) {
    TV_GlobalsPINVOKE.OdTvTextureMapper_setVTiling(swigCPtr, (int)tiling);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvTextureMapper.Tiling uTiling() {
    int ret = TV_GlobalsPINVOKE.OdTvTextureMapper_uTiling(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast without a range check; an unexpected value yields an enum value that
    // has no named member.
    return (OdTvTextureMapper.Tiling)ret;
  }

  public OdTvTextureMapper.Tiling vTiling() {
    int ret = TV_GlobalsPINVOKE.OdTvTextureMapper_vTiling(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvTextureMapper.Tiling)ret;
  }

  public OdGeMatrix3d transform() {
    // The matrix wrapper is created without ownership and will not free the native matrix it
    // points to.
    OdGeMatrix3d ret = new OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvTextureMapper_transform(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setTransform(OdGeMatrix3d tm) {
    TV_GlobalsPINVOKE.OdTvTextureMapper_setTransform(swigCPtr, OdGeMatrix3d.getCPtr(tm));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSampleSize(double dWidth, double dHeight) {
    TV_GlobalsPINVOKE.OdTvTextureMapper_setSampleSize(swigCPtr, dWidth, dHeight);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setOffset(double u, double v) {
    TV_GlobalsPINVOKE.OdTvTextureMapper_setOffset(swigCPtr, u, v);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setRotation(double dAngle) {
    TV_GlobalsPINVOKE.OdTvTextureMapper_setRotation(swigCPtr, dAngle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
