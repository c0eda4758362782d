/*
 * Wraps a native BIM import-parameters object and adds background, device rectangle, object
 * naming, source-object storage, a choose-object feedback callback, thin lines and empty-object
 * clearing to the base import settings. Each setter and getter passes this class's own pointer to
 * a matching native entry point and rethrows any pending native exception. The base class holds an
 * upcast pointer to the same object and shares the ownership flag, which this Dispose clears
 * before deleting so the base does not delete again.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using System.Reflection.Emit;
using System.ComponentModel;

namespace Teigha.Visualize {
public class OdTvBimImportParams : OdTvBaseImportParams {
  /// <summary>
  /// Pointer typed for this class's entry points; the base keeps its own upcast view of the same
  /// object.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvBimImportParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvBimImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvBimImportParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvBimImportParams() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock against a concurrent Dispose or finalizer; ownership is
          // cleared before the delete.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvBimImportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Runs after swigCMemOwn has been cleared, so the base only zeroes its handle instead of
    // deleting the object a second time.
    base.Dispose();
  }
  /// <summary>
  /// Creates a new native object that this wrapper owns and deletes on Dispose.
  /// </summary>
  public OdTvBimImportParams() : this(TV_GlobalsPINVOKE.new_OdTvBimImportParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setBackground(uint background) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setBackground(swigCPtr, background);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint getBackground() {
    uint ret = TV_GlobalsPINVOKE.OdTvBimImportParams_getBackground(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setDCRect(OdTvDCRect rect) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setDCRect(swigCPtr, OdTvDCRect.getCPtr(rect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvDCRect getDCRect() {
    // The result wrapper owns the returned native rectangle and deletes it when disposed, unlike
    // the getters here that return non-owning wrappers.
    OdTvDCRect ret = new OdTvDCRect(TV_GlobalsPINVOKE.OdTvBimImportParams_getDCRect(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setObjectNaming(bool bSet) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setObjectNaming(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getObjectNaming() {
    bool ret = TV_GlobalsPINVOKE.OdTvBimImportParams_getObjectNaming(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStoreSourceObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setStoreSourceObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getStoreSourceObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvBimImportParams_getStoreSourceObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setFeedbackForChooseCallback(SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void pCallback) {
    // The callback travels as an opaque function-pointer wrapper; a null wrapper becomes a zero
    // pointer through getCPtr.
    TV_GlobalsPINVOKE.OdTvBimImportParams_setFeedbackForChooseCallback(swigCPtr, SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void.getCPtr(pCallback));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void getFeedbackForChooseCallback() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvBimImportParams_getFeedbackForChooseCallback(swigCPtr);
    // A zero pointer yields null; otherwise the returned wrapper does not own the pointer, so
    // disposing it frees nothing.
    SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setThinLines(bool bSet) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setThinLines(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getThinLines() {
    bool ret = TV_GlobalsPINVOKE.OdTvBimImportParams_getThinLines(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setClearEmptyObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setClearEmptyObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getClearEmptyObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvBimImportParams_getClearEmptyObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
