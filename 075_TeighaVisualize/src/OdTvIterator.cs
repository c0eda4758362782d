/*
 * Wraps a native iterator that reports whether it is finished (done) and moves forward (step). The
 * parameterless constructor creates a native iterator owned by this wrapper, and Dispose deletes
 * it once and zeroes the handle.
 */
namespace Teigha.Visualize {
  using System;
  using System.Runtime.InteropServices;
  
public class OdTvIterator : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Dispose deletes the native iterator only when this is true, and it clears the flag so a later
  /// call or the finalizer deletes nothing.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvIterator() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        // Serialises only Dispose on this instance; done and step take no lock.
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvIterator(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// rc is passed by reference so the native call can write a status into it, which done() below
  /// has no way to return.
  /// </summary>
  public virtual bool done(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvIterator_done__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool done() {
    bool ret = TV_GlobalsPINVOKE.OdTvIterator_done__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult step() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvIterator_step(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native iterator already exists when the body runs, so if the pending-exception check
  /// throws, the owned handle is released only when the finalizer calls Dispose.
  /// </summary>
  public OdTvIterator() : this(TV_GlobalsPINVOKE.new_OdTvIterator(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
