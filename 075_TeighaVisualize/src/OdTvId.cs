/*
 * Wraps a native Visualize object id, which can be null-tested, cleared and compared with another
 * id. Each call forwards the native pointer and rethrows any pending native exception. The native
 * id is deleted once, through Dispose or the finalizer, when the wrapper owns it.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvId : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvId(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvId obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private object locker = new object();

  /// <summary>
  /// The finalizer covers wrappers that were never disposed. Dispose suppresses it afterwards.
  /// </summary>
  ~OdTvId() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            // The ownership flag is cleared before this call, so a repeated Dispose does not
            // delete twice.
            TV_GlobalsPINVOKE.delete_OdTvId(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Creates a new native id that this wrapper owns.
  /// </summary>
  public OdTvId() : this(TV_GlobalsPINVOKE.new_OdTvId(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isNull() {
    bool ret = TV_GlobalsPINVOKE.OdTvId_isNull(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setNull() {
    TV_GlobalsPINVOKE.OdTvId_setNull(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Equality is decided by the native side, not by wrapper identity. A null id is passed as a zero
  /// pointer.
  /// </summary>
  public bool IsEqual(OdTvId id) {
    bool ret = TV_GlobalsPINVOKE.OdTvId_IsEqual(swigCPtr, OdTvId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(OdTvId id) {
    bool ret = TV_GlobalsPINVOKE.OdTvId_IsNotEqual(swigCPtr, OdTvId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
