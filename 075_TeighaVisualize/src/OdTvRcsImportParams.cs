/*
 * Wraps a native import-parameters object that exposes two boolean flags through paired setters
 * and getters. Each accessor forwards to the native object and then rethrows any error the native
 * call left pending. The class derives from OdTvCustomBaseImportParams and is the base of
 * OdTvRcsAppendParams. Each layer keeps its own pointer, which it passes through its upcast call.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvRcsImportParams : OdTvCustomBaseImportParams {
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvRcsImportParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvRcsImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvRcsImportParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvRcsImportParams() {
    Dispose();
  }

  /// <summary>
  /// Deletes this layer's native object only if it is owned, then lets the base wrapper run its own
  /// disposal. Ownership is cleared first, so a repeated call deletes nothing.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvRcsImportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public OdTvRcsImportParams() : this(TV_GlobalsPINVOKE.new_OdTvRcsImportParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The flag is stored on the native side. getIgnorePointSize reads it back from there, and
  /// nothing is cached in this wrapper.
  /// </summary>
  public void setIgnorePointSize(bool bSet) {
    TV_GlobalsPINVOKE.OdTvRcsImportParams_setIgnorePointSize(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getIgnorePointSize() {
    bool ret = TV_GlobalsPINVOKE.OdTvRcsImportParams_getIgnorePointSize(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This flag is also stored only on the native side, and its getter reads it back with a fresh
  /// native call.
  /// </summary>
  public void setImportAsRcsPointCloud(bool bSet) {
    TV_GlobalsPINVOKE.OdTvRcsImportParams_setImportAsRcsPointCloud(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getImportAsRcsPointCloud() {
    bool ret = TV_GlobalsPINVOKE.OdTvRcsImportParams_getImportAsRcsPointCloud(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
