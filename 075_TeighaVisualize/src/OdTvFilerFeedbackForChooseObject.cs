/*
 * Wraps a native object that holds a caption and a list of choosable feedback items, and exposes
 * it to managed code through calls into TV_GlobalsPINVOKE. The wrapper keeps the native pointer in
 * swigCPtr and a flag saying whether it owns that memory. Dispose, or the finalizer if Dispose was
 * never called, frees the native object only when the wrapper owns it. After every native call the
 * code checks SWIGPendingException, so an error raised on the native side is thrown as a managed
 * exception at the call site.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvFilerFeedbackForChooseObject : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the GC cannot finalize the wrapper while
  /// a native call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvFilerFeedbackForChooseObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvFilerFeedbackForChooseObject obj) {
    // A null wrapper maps to a zero handle, so native functions receive a null pointer and no
    // NullReferenceException is thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvFilerFeedbackForChooseObject() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // The check is repeated inside the lock, and ownership is cleared before the delete, so
          // a racing Dispose and finalizer delete the native object at most once.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvFilerFeedbackForChooseObject(swigCPtr);
          }
        }

        swigCMemOwn = false;
      }
      // A non-owning wrapper skips the delete and only forgets the pointer, so any later native
      // call through it passes a zero handle.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Ownership is passed as true, so Dispose deletes the native object created here.
  /// </summary>
  public OdTvFilerFeedbackForChooseObject() : this(TV_GlobalsPINVOKE.new_OdTvFilerFeedbackForChooseObject__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvFilerFeedbackForChooseObject(string strCaption) : this(TV_GlobalsPINVOKE.new_OdTvFilerFeedbackForChooseObject__SWIG_1(strCaption), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_OdVectorT_OdTvFilerFeedbackItemForChoose_OdObjectsAllocatorT_OdTvFilerFeedbackItemForChoose_t_OdrxMemoryManager_t getFilerFeedbackItemForChooseArrayPtr() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvFilerFeedbackForChooseObject_getFilerFeedbackItemForChooseArrayPtr(swigCPtr);
    // The array wrapper is built with ownership false, so disposing it leaves the array to this
    // object, and a zero pointer becomes null.
    SWIGTYPE_p_OdVectorT_OdTvFilerFeedbackItemForChoose_OdObjectsAllocatorT_OdTvFilerFeedbackItemForChoose_t_OdrxMemoryManager_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_OdVectorT_OdTvFilerFeedbackItemForChoose_OdObjectsAllocatorT_OdTvFilerFeedbackItemForChoose_t_OdrxMemoryManager_t(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getCaption() {
    string ret = TV_GlobalsPINVOKE.OdTvFilerFeedbackForChooseObject_getCaption(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool find(OdTvFilerFeedbackItemForChoose item) {
    // A null item is passed as a zero handle through getCPtr.
    bool ret = TV_GlobalsPINVOKE.OdTvFilerFeedbackForChooseObject_find(swigCPtr, OdTvFilerFeedbackItemForChoose.getCPtr(item));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
