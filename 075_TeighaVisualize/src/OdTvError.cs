/*
 * Wraps a native error object so managed code can read its result code and text description. Both
 * accessors pass the handle to TV_GlobalsPINVOKE and rethrow any pending native exception.
 * Disposal, which the finalizer also runs, deletes an owned object once under a lock.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Visualize {

using Teigha.Core;

public class OdTvError : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvError(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvError obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvError() {
    Dispose();
  }

  /// <summary>
  /// Per-instance lock. Dispose rechecks ownership inside it so that the finalizer and an explicit
  /// Dispose cannot both reach delete_OdTvError.
  /// </summary>
  private object locker = new object();
  public virtual void Dispose() {
      if (swigCPtr.Handle != global::System.IntPtr.Zero)
      {
          if (swigCMemOwn)
          {
              lock (locker)
              {
                  if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn)
                  {
                      swigCMemOwn = false;
                      TV_GlobalsPINVOKE.delete_OdTvError(swigCPtr);
                  }
              }
              swigCMemOwn = false;
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
  }

  public virtual OdTvResult code() {
    // The native code is cast straight to OdTvResult, with no check on its value.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvError_code(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string description() {
    string ret = TV_GlobalsPINVOKE.OdTvError_description(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
