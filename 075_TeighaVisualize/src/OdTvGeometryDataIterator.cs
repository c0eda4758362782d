/*
 * Wraps a native iterator over geometry data, passing the base-class view of the same object to
 * OdTvIterator for the shared iteration calls. The pointer kept here is used for the
 * geometry-specific calls getGeometryData and seek. Dispose deletes the native iterator through
 * this class's pointer when owned, then runs the base Dispose.
 */
namespace Teigha.Visualize {
using System;
using System.Runtime.InteropServices;

public class OdTvGeometryDataIterator : OdTvIterator {
  /// <summary>
  /// Pointer to the derived native object, separate from the upcast pointer the base holds.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvGeometryDataIterator(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGeometryDataIterator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvGeometryDataIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvGeometryDataIterator() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
          {
            // Clearing the shared flag first means the base Dispose afterwards sees false and does
            // not delete the object a second time.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvGeometryDataIterator(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public virtual OdTvGeometryDataId getGeometryData(ref OdTvResult rc) {
    // The returned id owns its native copy; rc receives the native result code.
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvGeometryDataIterator_getGeometryData__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGeometryDataId getGeometryData() {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvGeometryDataIterator_getGeometryData__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult seek(OdTvGeometryDataId geometryDataId) {
    // The native int result is cast directly to OdTvResult.
    int ret = TV_GlobalsPINVOKE.OdTvGeometryDataIterator_seek(swigCPtr, OdTvGeometryDataId.getCPtr(geometryDataId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

}

}
