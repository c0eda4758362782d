/*
 * Wraps a native object behind a HandleRef and forwards the len property to native getter and
 * setter calls. The parameterless constructor creates the native object and takes ownership of it.
 * When the wrapper owns that object, Dispose or the finalizer deletes it once and then zeroes the
 * handle.
 */
using System;
using System.Runtime.InteropServices;

public class HShowContentsWithPathType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HShowContentsWithPathType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HShowContentsWithPathType obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // wrapper throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Passing false stops Dispose from deleting the native object, for example when other code now
  /// owns it.
  /// </summary>
  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~HShowContentsWithPathType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // After the first call the handle is zero, so later calls and the finalizer skip the delete.
      // The flag is cleared before deleting, so the delete cannot run twice.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HShowContentsWithPathType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int len {
    set {
      HCSMVOPINVOKE.HShowContentsWithPathType_len_set(swigCPtr, value);
    } 
    get {
      return HCSMVOPINVOKE.HShowContentsWithPathType_len_get(swigCPtr);
    } 
  }

  public HShowContentsWithPathType() : this(HCSMVOPINVOKE.new_HShowContentsWithPathType(), true) {
  }

}
