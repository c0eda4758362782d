/*
 * Wraps a native object pointer in a HandleRef and passes callback registration, setting,
 * unsetting and lookup calls to HCSMVOPINVOKE along with that pointer. swigCMemOwn decides whether
 * Dispose, called directly or from the finalizer, asks HCSMVOPINVOKE to delete the native object.
 * The default constructor creates a native object and owns it, while GetCurrentHImManager wraps an
 * existing pointer without owning it.
 */
using System;
using System.Runtime.InteropServices;

public class HImManager : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until a native call that uses the pointer has returned.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HImManager(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null straight into native calls.
  /// </summary>
  public static HandleRef getCPtr(HImManager obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Setting this to false leaves the native object alive when Dispose runs.
  /// </summary>
  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~HImManager() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes calls. Clearing swigCMemOwn before the delete and zeroing the handle makes
  /// any later call skip the delete, and SuppressFinalize stops the finalizer from running it
  /// again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HImManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public HImManager() : this(HCSMVOPINVOKE.new_HImManager(), true) {
  }

  public virtual void RegisterCallbacks() {
    HCSMVOPINVOKE.HImManager_RegisterCallbacks(swigCPtr);
  }

  public virtual void RegisterOneCallback(string callback_name, IntPtr callback) {
    HCSMVOPINVOKE.HImManager_RegisterOneCallback(swigCPtr, callback_name, callback);
  }

  public virtual void SetCallback(int segment_key, string callback_type, string callback_name) {
    HCSMVOPINVOKE.HImManager_SetCallback__SWIG_0(swigCPtr, segment_key, callback_type, callback_name);
  }

  public virtual void SetCallback(string callback_type, string callback_name) {
    HCSMVOPINVOKE.HImManager_SetCallback__SWIG_1(swigCPtr, callback_type, callback_name);
  }

  public virtual void UnSetOneCallback(int segment_key, string callback_type) {
    HCSMVOPINVOKE.HImManager_UnSetOneCallback__SWIG_0(swigCPtr, segment_key, callback_type);
  }

  public virtual void UnSetOneCallback(string callback_type) {
    HCSMVOPINVOKE.HImManager_UnSetOneCallback__SWIG_1(swigCPtr, callback_type);
  }

  public virtual void ShowCallback(string callback_type, System.Text.StringBuilder callback) {
    HCSMVOPINVOKE.HImManager_ShowCallback(swigCPtr, callback_type, callback);
  }

  /// <summary>
  /// A zero pointer gives null. Otherwise each call returns a new non-owning wrapper, so disposing
  /// it never deletes the native object.
  /// </summary>
  public static HImManager GetCurrentHImManager() {
    IntPtr cPtr = HCSMVOPINVOKE.HImManager_GetCurrentHImManager();
    return (cPtr == global::System.IntPtr.Zero) ? null : new HImManager(cPtr, false);
  }

}
