/*
 * Wraps a native iterator over materials and extends OdTvIterator. The constructor gives the base
 * an upcast pointer and keeps the original for the material calls. getMaterial returns the id at
 * the current position, and seek moves the iterator to a given material id and reports a status.
 * Dispose releases the native iterator first and then runs the base Dispose.
 */
namespace Teigha.Visualize {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class OdTvMaterialsIterator : OdTvIterator {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvMaterialsIterator(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvMaterialsIterator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvMaterialsIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvMaterialsIterator() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      // swigCMemOwn is inherited and is cleared here before base.Dispose runs.
      if (swigCMemOwn) {
        lock (locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvMaterialsIterator(swigCPtr);
          }
        }
swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public virtual OdTvMaterialId getMaterial(ref OdTvResult rc) {
    // The returned id owns its native object.
    OdTvMaterialId ret = new OdTvMaterialId(TV_GlobalsPINVOKE.OdTvMaterialsIterator_getMaterial__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialId getMaterial() {
    OdTvMaterialId ret = new OdTvMaterialId(TV_GlobalsPINVOKE.OdTvMaterialsIterator_getMaterial__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult seek(OdTvMaterialId materialId) {
    int ret = TV_GlobalsPINVOKE.OdTvMaterialsIterator_seek(swigCPtr, OdTvMaterialId.getCPtr(materialId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

}

} // namespace
