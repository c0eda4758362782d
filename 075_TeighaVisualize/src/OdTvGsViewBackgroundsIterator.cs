/*
 * Wraps a native iterator over view backgrounds. It returns the background id at its current
 * position and can be moved to a given id with seek. Dispose uses the same guarded release as the
 * other wrappers: it deletes only when it owns the pointer, and it checks again under the lock.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.Visualize;
using TD_obj = Teigha.Visualize;

namespace Teigha.Visualize {
  public class OdTvGsViewBackgroundsIterator : OdTvIterator {
    private HandleRef swigCPtr;
    private object locker = new object();

    [EditorBrowsable(EditorBrowsableState.Never)]
    public OdTvGsViewBackgroundsIterator(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGsViewBackgroundsIterator_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(OdTvGsViewBackgroundsIterator obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    //! <summary>Destructor for TvGsViewBackgroundsIterator object. This is internal function. Please do not use it.</summary>
    ~OdTvGsViewBackgroundsIterator() {
      Dispose();
    }

    //! <summary>Basic functionality for ViewBackgroundsIterator object destroy.</summary>
    public override void Dispose() {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock (locker) {
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvGsViewBackgroundsIterator(swigCPtr);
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
    /// Each call builds a new wrapper that owns the native id it receives, so every returned id is
    /// released on its own Dispose or finalization. rc receives the result code.
    /// </summary>
    public virtual OdTvGsViewBackgroundId getGsViewBackground(ref OdTvResult rc) {
      OdTvGsViewBackgroundId ret = new OdTvGsViewBackgroundId(TV_GlobalsPINVOKE.OdTvGsViewBackgroundsIterator_getGsViewBackground__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same read without a result code.
    /// </summary>
    public virtual OdTvGsViewBackgroundId getGsViewBackground() {
      OdTvGsViewBackgroundId ret = new OdTvGsViewBackgroundId(TV_GlobalsPINVOKE.OdTvGsViewBackgroundsIterator_getGsViewBackground__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A null id is passed as a zero handle through getCPtr. The native int result is cast to
    /// OdTvResult without a range check.
    /// </summary>
    public virtual OdTvResult seek(OdTvGsViewBackgroundId viewBackgroundId) {
      int ret = TV_GlobalsPINVOKE.OdTvGsViewBackgroundsIterator_seek(swigCPtr, OdTvGsViewBackgroundId.getCPtr(viewBackgroundId));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }
  }
}
