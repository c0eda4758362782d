/*
 * Wraps a native iterator over raster image ids. It gives managed access to the image id at the
 * current position and can move that position to a given id. On disposal, the native iterator is
 * deleted only while this wrapper owns it; then the handle is zeroed and the base wrapper is
 * disposed.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvRasterImagesIterator : OdTvIterator {
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvRasterImagesIterator(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvRasterImagesIterator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvRasterImagesIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvRasterImagesIterator() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvRasterImagesIterator(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public virtual OdTvRasterImageId getRasterImage(ref OdTvResult rc) {
    // Each call builds a new owning OdTvRasterImageId, so each returned id frees its own native
    // copy when disposed. This overload also writes the native status into rc.
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvRasterImagesIterator_getRasterImage__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImageId getRasterImage() {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvRasterImagesIterator_getRasterImage__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult seek(OdTvRasterImageId imageId) {
    // A null imageId goes through getCPtr as a zero handle. The int status from the native side is
    // cast to OdTvResult.
    int ret = TV_GlobalsPINVOKE.OdTvRasterImagesIterator_seek(swigCPtr, OdTvRasterImageId.getCPtr(imageId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

}

}
