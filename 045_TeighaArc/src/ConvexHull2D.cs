/*
 * Wraps a native convex-hull object behind a managed handle and exposes one static computation
 * over a point vector and an index vector. The handle and the ownership flag set at construction
 * decide whether Dispose frees the native object. After each native call, any pending native
 * exception is rethrown as a managed one.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.FacetModeler;
using Teigha.Core;

public class ConvexHull2D : IDisposable {
  private HandleRef swigCPtr;

  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public ConvexHull2D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(ConvexHull2D obj) { 
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr; 
  }

  ~ConvexHull2D() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Ownership is cleared before the delete and the handle is zeroed afterwards. A second
      // Dispose, including the finalizer's, then finds a zero handle and deletes nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_ConvexHull2D(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static FacetModeler_Result Calculate(StdVectorOdGePoint2d aPts, StdVectorOdUInt32 aConvexHull) {
    // Both vectors go by native handle, so the native routine works on the caller's own vectors. A
    // null vector is passed as a zero handle by getCPtr.
    int ret = CyneNix.ConvexHull2D_Calculate(StdVectorOdGePoint2d.getCPtr(aPts), StdVectorOdUInt32.getCPtr(aConvexHull));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (FacetModeler_Result)ret;
  }

  public ConvexHull2D() : this(CyneNix.new_ConvexHull2D(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
