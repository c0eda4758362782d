/*
 * Wraps a native iterator over model identifiers. getModel returns the identifier at the current
 * position, and seek moves the iterator to a given identifier. Both rethrow any native exception
 * recorded during the call. The wrapper deletes its native iterator on Dispose or finalization
 * only while it owns it.
 */
namespace Teigha.Visualize {

using System;

public class OdTvModelsIterator : OdTvIterator {
  /// <summary>
  /// Pointer to the native iterator, kept apart from the upcast pointer held by the base class.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private Object locker = new Object();

  #region Construction&Destruction
  /// <summary>
  /// The base gets the pointer converted by OdTvModelsIterator_SWIGUpcast; both layers share the
  /// same ownership flag.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvModelsIterator(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvModelsIterator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(OdTvModelsIterator obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvModelsIterator() {
    Dispose();
  }

  /// <summary>
  /// Lock, recheck, clear ownership, then delete, so the native iterator is released at most once;
  /// the base then disposes its own state.
  /// </summary>
  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvModelsIterator(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }
  #endregion

  public virtual OdTvModelId getModel(ref OdTvResult rc) {
    // The returned identifier is created as owner of its native pointer, so disposing it deletes
    // that pointer; rc receives the native result code.
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvModelsIterator_getModel__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same query without a result code; the caller learns of failure only through a rethrown native
  /// exception.
  /// </summary>
  public virtual OdTvModelId getModel() {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvModelsIterator_getModel__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult seek(OdTvModelId modelId) {
    // A null modelId reaches native code as a zero handle; the native int status is cast to
    // OdTvResult.
    int ret = TV_GlobalsPINVOKE.OdTvModelsIterator_seek(swigCPtr, OdTvModelId.getCPtr(modelId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }
}

}
