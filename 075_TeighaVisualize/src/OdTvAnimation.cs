/*
 * Wraps a native animation object through a handle and ownership flag, forwarding start, step and
 * isRunning to TV_GlobalsPINVOKE and returning their native bool results. After each call a
 * pending native exception is rethrown as a managed exception. These methods are virtual, so a
 * subclass can replace them. Dispose, or the finalizer, deletes the native object only when this
 * wrapper owns it, then clears the handle.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvAnimation : IDisposable {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvAnimation(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvAnimation obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvAnimation() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock and repeated test keep concurrent disposal from deleting the native object twice;
    // clearing the handle afterwards makes later calls no-ops.
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvAnimation(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Each of these three methods returns the native result unchanged, after checking for a pending
  /// native exception.
  /// </summary>
  public virtual bool start() {
    bool ret = TV_GlobalsPINVOKE.OdTvAnimation_start(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool step() {
    bool ret = TV_GlobalsPINVOKE.OdTvAnimation_step(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isRunning() {
    bool ret = TV_GlobalsPINVOKE.OdTvAnimation_isRunning(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private object locker = new object();
  protected bool swigCMemOwn;
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

}

}
