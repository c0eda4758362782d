/*
 * Wraps a native item that pairs a text name with a chosen flag, the type that
 * OdTvFilerFeedbackForChooseObject.find searches for. The public constructors create a native item
 * and own it, while the pointer-taking constructor adopts an existing pointer with the ownership
 * the caller chooses. Property reads and writes go straight to native storage, so the wrapper
 * caches no values, and each access crosses into TV_GlobalsPINVOKE and then checks for a pending
 * native error. Disposal uses the same locked, at-most-once deletion as the other wrappers.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvFilerFeedbackItemForChoose : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvFilerFeedbackItemForChoose(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvFilerFeedbackItemForChoose obj) {
    // IsEqual and find use this to pass a null item argument as a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvFilerFeedbackItemForChoose() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock with ownership cleared first, so concurrent Dispose calls
          // free the item only once.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvFilerFeedbackItemForChoose(swigCPtr);
          }
        }

        swigCMemOwn = false;
      }
      // Clearing the handle makes repeated Dispose calls do nothing beyond SuppressFinalize.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public OdTvFilerFeedbackItemForChoose() : this(TV_GlobalsPINVOKE.new_OdTvFilerFeedbackItemForChoose__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bChosen sets the initial chosen flag, while the one-string overload leaves the flag to the
  /// native constructor.
  /// </summary>
  public OdTvFilerFeedbackItemForChoose(string strContents, bool bChosen) : this(TV_GlobalsPINVOKE.new_OdTvFilerFeedbackItemForChoose__SWIG_1(strContents, bChosen), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvFilerFeedbackItemForChoose(string strContents) : this(TV_GlobalsPINVOKE.new_OdTvFilerFeedbackItemForChoose__SWIG_2(strContents), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEqual(OdTvFilerFeedbackItemForChoose arg0) {
    // The comparison runs natively on the two items the handles point to, and a null arg0 is sent
    // as a zero handle.
    bool ret = TV_GlobalsPINVOKE.OdTvFilerFeedbackItemForChoose_IsEqual(swigCPtr, OdTvFilerFeedbackItemForChoose.getCPtr(arg0));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both accessors read and write native storage, so a value set here is seen by any other wrapper
  /// over the same pointer.
  /// </summary>
  public string m_strName {
    set {
      TV_GlobalsPINVOKE.OdTvFilerFeedbackItemForChoose_m_strName_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = TV_GlobalsPINVOKE.OdTvFilerFeedbackItemForChoose_m_strName_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Like m_strName, this value lives in the native item and not in the wrapper.
  /// </summary>
  public bool m_bChosen {
    set {
      TV_GlobalsPINVOKE.OdTvFilerFeedbackItemForChoose_m_bChosen_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = TV_GlobalsPINVOKE.OdTvFilerFeedbackItemForChoose_m_bChosen_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
