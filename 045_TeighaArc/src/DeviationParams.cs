/*
 * Wraps a native deviation-parameter object behind a handle so managed code can create it, read
 * and set its three values, and release it. Each constructor builds the native object and marks
 * the wrapper as its owner. Every accessor forwards to a native call, then turns any pending
 * native error into a managed exception. Dispose, which the finalizer also calls, deletes the
 * native object once if owned and then zeroes the handle.
 */
namespace Teigha.FacetModeler {
using Teigha.Arc;
using global::System;
using global::System.Runtime.InteropServices;

/**
 * This structure contains the parameters necessary for 
 * interpolating deviatory segments in an intersection curve
 */ 
public class DeviationParams : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object; cleared before deletion so a later
  /// Dispose or the finalizer does not delete it again.
  /// </summary>
  protected bool swigCMemOwn;
  private Object locker=new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public DeviationParams(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(DeviationParams obj) {
    // A null wrapper yields a zero handle, so native calls receive a null pointer rather than a
    // .NET exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviationParams() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // The check is repeated inside the lock so that concurrent Dispose calls delete the native
        // object at most once.
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_DeviationParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // With the handle zeroed, later Dispose calls skip straight to SuppressFinalize.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public DeviationParams() : this(CyneNix.new_DeviationParams__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public DeviationParams(double deviation, ushort maxpercircle, ushort minpercircle) : this(CyneNix.new_DeviationParams__SWIG_1(deviation, maxpercircle, minpercircle), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads and writes go to the native object each time; nothing is cached in this wrapper.
  /// </summary>
  public double Deviation {
    set {
      CyneNix.DeviationParams_Deviation_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = CyneNix.DeviationParams_Deviation_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ushort MaxPerCircle {
    set {
      CyneNix.DeviationParams_MaxPerCircle_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      ushort ret = CyneNix.DeviationParams_MaxPerCircle_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ushort MinPerCircle {
    set {
      CyneNix.DeviationParams_MinPerCircle_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      ushort ret = CyneNix.DeviationParams_MinPerCircle_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}
}
