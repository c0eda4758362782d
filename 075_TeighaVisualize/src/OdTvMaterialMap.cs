/*
 * Wraps a native material map that is held through a handle. Each getter and setter forwards to an
 * export in TV_GlobalsPINVOKE and then rethrows any exception the native side left pending. A map
 * takes its source from either a file name or a raster image id, which getSourceType reports, and
 * it also carries a blend factor and a texture mapper. The public parameterless constructor
 * creates and owns a new native object. Dispose or the finalizer deletes the native object only
 * when this wrapper owns it.
 */
namespace Teigha.Visualize {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class OdTvMaterialMap : IDisposable {
  /// <summary>
  /// Native pointer for every call. Dispose replaces it with a zero handle, so later calls pass a
  /// null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper must delete the native object. It is cleared before deletion so that
  /// deletion runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Per-instance lock that keeps concurrent Dispose calls, such as the finalizer and a user call,
  /// from deleting the object twice.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvMaterialMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvMaterialMap obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvMaterialMap() {
    Dispose();
  }

  /// <summary>
  /// Ownership is checked once without the lock so that non-owning wrappers never lock. It is
  /// checked again inside the lock so that only one caller deletes.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvMaterialMap(swigCPtr);
          }
        }
swigCMemOwn = false;
      }
      // The handle is zeroed even for non-owning wrappers, so a second Dispose does nothing.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public OdTvMaterialMap() : this(TV_GlobalsPINVOKE.new_OdTvMaterialMap(), true) {
    // A failure in the native constructor surfaces here as a managed exception.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Also returns the native status through rc. The overload below drops it.
  /// </summary>
  public virtual OdTvMaterialMap.SourceType getSourceType(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvMaterialMap_getSourceType__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast without a range check. The values -1, 0 and 1 map to the members of
    // SourceType, and any other value stays an unnamed enum value.
    return (OdTvMaterialMap.SourceType)ret;
  }

  public virtual OdTvMaterialMap.SourceType getSourceType() {
    int ret = TV_GlobalsPINVOKE.OdTvMaterialMap_getSourceType__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvMaterialMap.SourceType)ret;
  }

  public virtual OdTvResult setSourceFileName(string sFilename) {
    int ret = TV_GlobalsPINVOKE.OdTvMaterialMap_setSourceFileName(swigCPtr, sFilename);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual string getSourceFileName() {
    string ret = TV_GlobalsPINVOKE.OdTvMaterialMap_getSourceFileName(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setSourceRasterImage(OdTvRasterImageId rasterImageId) {
    int ret = TV_GlobalsPINVOKE.OdTvMaterialMap_setSourceRasterImage(swigCPtr, OdTvRasterImageId.getCPtr(rasterImageId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvRasterImageId getSourceRasterImage() {
    // The id wrapper is marked as owner, so its Dispose deletes the native object returned here.
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvMaterialMap_getSourceRasterImage(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setBlendFactor(double dBlendFactor) {
    int ret = TV_GlobalsPINVOKE.OdTvMaterialMap_setBlendFactor(swigCPtr, dBlendFactor);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual double getBlendFactor() {
    double ret = TV_GlobalsPINVOKE.OdTvMaterialMap_getBlendFactor(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMapper(OdTvTextureMapper pMapper) {
    // A null mapper passes a zero pointer.
    int ret = TV_GlobalsPINVOKE.OdTvMaterialMap_setMapper(swigCPtr, OdTvTextureMapper.getCPtr(pMapper));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvTextureMapper getMapper() {
    OdTvTextureMapper ret = new OdTvTextureMapper(TV_GlobalsPINVOKE.OdTvMaterialMap_getMapper(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// kFile and kRaster follow kUnknown implicitly, so they are 0 and 1.
  /// </summary>
  public enum SourceType {
    kUnknown = -1,
    kFile,
    kRaster
  }

}

} // namespace
