/*
 * Wraps a native iterator over text styles. The constructor hands an upcast pointer to the
 * OdTvIterator base and keeps the original pointer in its own handle. getTextStyle and seek pass
 * that handle to native calls and rethrow any exception the native side left pending. Dispose
 * frees the native object only when this wrapper owns it, then lets the base class dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvTextStylesIterator : OdTvIterator {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvTextStylesIterator(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvTextStylesIterator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvTextStylesIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvTextStylesIterator() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again under the lock so that, when Dispose and the finalizer race, only one of
          // them calls delete; the flag is cleared before the call so the other sees nothing left
          // to free.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvTextStylesIterator(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base dispose runs last, after this class has already cleared its own handle and
    // ownership flag.
    base.Dispose();
  }

  public virtual OdTvTextStyleId getTextStyle(ref OdTvResult rc) {
    // The returned id wrapper is created as owner of its native pointer, so disposing it frees
    // that pointer.
    OdTvTextStyleId ret = new OdTvTextStyleId(TV_GlobalsPINVOKE.OdTvTextStylesIterator_getTextStyle__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextStyleId getTextStyle() {
    OdTvTextStyleId ret = new OdTvTextStyleId(TV_GlobalsPINVOKE.OdTvTextStylesIterator_getTextStyle__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult seek(OdTvTextStyleId textStyleId) {
    int ret = TV_GlobalsPINVOKE.OdTvTextStylesIterator_seek(swigCPtr, OdTvTextStyleId.getCPtr(textStyleId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast straight to OdTvResult with no range check.
    return (OdTvResult)ret;
  }
}

}
