namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvUserData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvUserData(IntPtr cPtr, bool cMemoryOwn) {
    // Ownership flag comes from the caller; only owning wrappers delete the native data.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvUserData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvUserData() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before deleting so a second Dispose or the finalizer skips it.
          swigCMemOwn = false;
          TV_GlobalsPINVOKE.delete_OdTvUserData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  // Wraps user data the native side hands out; memoryOwn decides whether this wrapper deletes it.
  public static OdTvUserData createObjectInternal(HandleRef pointer, bool memoryOwn) {
    // A zero handle gives null, so callers never hold a wrapper around no object.
    return pointer.Handle == IntPtr.Zero ? null : new OdTvUserData(pointer.Handle, memoryOwn);
  }
}

}
