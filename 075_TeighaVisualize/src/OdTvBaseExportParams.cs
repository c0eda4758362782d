/*
 * Wraps native export parameters holding a file path, through a handle and ownership flag.
 * setFilePath and getFilePath pass strings to and from the native object, and each call is
 * followed by a check that rethrows a pending native exception. Dispose, or the finalizer, deletes
 * the native object only when this wrapper owns it and then clears the handle so later disposal
 * does nothing.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvBaseExportParams : IDisposable {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvBaseExportParams(global::System.IntPtr cPtr, bool cMemoryOwn) {
    // With cMemoryOwn false the native parameters are left for another owner to delete.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvBaseExportParams obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvBaseExportParams() {
    Dispose();
  }

  public virtual void Dispose() {
    // Repeating the test inside the lock ensures only one thread performs the native delete.
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvBaseExportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  public void setFilePath(string filePath) {
    // The string is passed straight to the native side with no managed validation.
    TV_GlobalsPINVOKE.OdTvBaseExportParams_setFilePath(swigCPtr, filePath);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getFilePath() {
    string ret = TV_GlobalsPINVOKE.OdTvBaseExportParams_getFilePath(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates new native parameters owned by this wrapper.
  /// </summary>
  public OdTvBaseExportParams() : this(TV_GlobalsPINVOKE.new_OdTvBaseExportParams(), true) {
  if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
}

  private object locker = new object();
  protected bool swigCMemOwn;
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

}

}
