/*
 * Wraps a native object pointer through a handle and ownership flag, exposing only isNull, which
 * asks the native side whether the held pointer is empty. A pending native exception after that
 * call is rethrown as a managed one. Dispose, or the finalizer, deletes the native object only
 * when owned.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvBaseIObjectPtr : IDisposable {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvBaseIObjectPtr(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvBaseIObjectPtr obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvBaseIObjectPtr() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock and repeated test keep concurrent disposal from deleting twice; the handle is
    // cleared either way.
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvBaseIObjectPtr(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Reports on the wrapped native pointer, which is separate from whether this wrapper's own
  /// handle is zero.
  /// </summary>
  public bool isNull() {
    bool ret = TV_GlobalsPINVOKE.OdTvBaseIObjectPtr_isNull(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private object locker = new object();
  protected bool swigCMemOwn;
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

}

}
