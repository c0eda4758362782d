/*
 * Wraps a native result object that holds two segment vectors, rVisResult and rHidResult. Each
 * getter builds a new non-owning wrapper over the vector inside the native result, so disposing
 * that wrapper frees nothing. The result object itself is freed by its own Dispose only when this
 * wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class HLRResult : IDisposable {
  private HandleRef swigCPtr;

  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public HLRResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(HLRResult obj) { 
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr; 
  }

  ~HLRResult() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete and the handle zeroed after it, so a second
        // Dispose does nothing.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_HLRResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public StdVectorAECGe_HLRSegment rVisResult {
    set {
      // The value goes by handle, so the native setter reads the caller's vector directly. A null
      // value is passed as a zero handle.
      CyneNix.HLRResult_rVisResult_set(swigCPtr, StdVectorAECGe_HLRSegment.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.HLRResult_rVisResult_get(swigCPtr);
      // A zero pointer from native code gives null. Otherwise each read makes a new wrapper, so
      // two reads yield distinct wrapper objects over the same native pointer.
      StdVectorAECGe_HLRSegment ret = (cPtr == IntPtr.Zero) ? null : new StdVectorAECGe_HLRSegment(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public StdVectorAECGe_HLRSegment rHidResult {
    set {
      CyneNix.HLRResult_rHidResult_set(swigCPtr, StdVectorAECGe_HLRSegment.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.HLRResult_rHidResult_get(swigCPtr);
      StdVectorAECGe_HLRSegment ret = (cPtr == IntPtr.Zero) ? null : new StdVectorAECGe_HLRSegment(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public HLRResult() : this(CyneNix.new_HLRResult(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
