/*
 * Wraps a native hidden-line routine whose two working entry points are static. Process takes a
 * storage object and a result object. ProcessABLinework takes a cut plane, a body, a silhouette
 * flag and two segment vectors. All object arguments go by native handle, and a pending native
 * exception is rethrown after each call.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.FacetModeler;
using Teigha.Core;

public class HLR : IDisposable {
  private HandleRef swigCPtr;

  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public HLR(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(HLR obj) { 
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr; 
  }

  ~HLR() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete and the handle is zeroed after it, so repeated
        // Dispose calls, including the finalizer's, cannot delete twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_HLR(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static void Process(HLRStorage rHLRStorage, HLRResult rResult) {
    CyneNix.HLR_Process(HLRStorage.getCPtr(rHLRStorage), HLRResult.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static void ProcessABLinework(OdGePlane pCutPlane, Body rBody, bool bDrawSilhouettes, StdVectorAECGe_HLRSegment rAbove, StdVectorAECGe_HLRSegment rBelow) {
    // rAbove and rBelow are the caller's own vectors, reached by handle rather than copied. A null
    // argument becomes a zero handle.
    CyneNix.HLR_ProcessABLinework(OdGePlane.getCPtr(pCutPlane), Body.getCPtr(rBody), bDrawSilhouettes, StdVectorAECGe_HLRSegment.getCPtr(rAbove), StdVectorAECGe_HLRSegment.getCPtr(rBelow));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public HLR() : this(CyneNix.new_HLR(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
