/*
 * Wraps a native user-data object that holds one raw pointer. It is created empty or with a
 * pointer, and the pointer is then written and read through setData and getData. The IntPtr goes
 * in and out unchanged: nothing here dereferences or frees it. Dispose deletes the native wrapper
 * only when owned.
 */
using System;
using System.Runtime.InteropServices;
namespace Teigha.Visualize {

public class OdTvPointerUserData : OdTvUserDataOwnedByObj {
  /// <summary>
  /// Hides the base field and keeps the pointer as this type, while the base class gets the upcast
  /// pointer.
  /// </summary>
  internal new HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvPointerUserData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvPointerUserData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvPointerUserData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvPointerUserData() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // Same double-checked delete as elsewhere: ownership is cleared before the native delete,
        // so a second Dispose skips it.
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvPointerUserData(swigCPtr);
          }
        }
      }
      swigCMemOwn = false;
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Both public constructors pass true, so the new wrapper owns the native object it creates.
  /// </summary>
  public OdTvPointerUserData() : this(TV_GlobalsPINVOKE.new_OdTvPointerUserData__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// pData is stored as given; the caller stays responsible for whatever it points to.
  /// </summary>
  public OdTvPointerUserData(IntPtr pData) : this(TV_GlobalsPINVOKE.new_OdTvPointerUserData__SWIG_1(pData), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setData(IntPtr pData) {
    TV_GlobalsPINVOKE.OdTvPointerUserData_setData(swigCPtr, pData);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public IntPtr getData() {
    IntPtr ret = TV_GlobalsPINVOKE.OdTvPointerUserData_getData(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
