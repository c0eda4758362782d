/*
 * Wraps native append parameters that carry a transform matrix, through a handle and ownership
 * flag. setTransform passes the matrix handle to the native object, and getTransform returns a new
 * owning OdGeMatrix3d wrapper. Each native call is followed by a check that rethrows a pending
 * native exception. Dispose, or the finalizer, deletes the native object only when owned.
 */
namespace Teigha.Visualize {

using Teigha.Core;
using System;
using System.Runtime.InteropServices;

public class OdTvBaseAppendParams : IDisposable {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvBaseAppendParams(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvBaseAppendParams obj) {
    // A null wrapper maps to a zero handle so native code receives a null pointer.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvBaseAppendParams() {
    Dispose();
  }

  public virtual void Dispose() {
    // The inner repeated test under the lock keeps two disposing threads from deleting the native
    // object twice.
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvBaseAppendParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  public void setTransform(OdGeMatrix3d matrix) {
    // A null matrix is passed as a zero handle.
    TV_GlobalsPINVOKE.OdTvBaseAppendParams_setTransform(swigCPtr, OdGeMatrix3d.getCPtr(matrix));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdGeMatrix3d getTransform() {
    // Ownership true means the returned matrix wrapper frees its own native memory on disposal.
    OdGeMatrix3d ret = new OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvBaseAppendParams_getTransform(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates new native parameters owned by this wrapper.
  /// </summary>
  public OdTvBaseAppendParams() : this(TV_GlobalsPINVOKE.new_OdTvBaseAppendParams(), true) {
  if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
}

  private object locker = new object();
  protected bool swigCMemOwn;
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

}

}
