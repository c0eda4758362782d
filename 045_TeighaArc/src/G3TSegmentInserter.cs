/*
 * Wraps a native segment inserter bound to a mesh and owned by this wrapper. InsertSegment passes
 * two vertex handles and an optional boundary flag to native code and returns its bool. MarkHull
 * runs a separate native pass on the same inserter. Every call rethrows any pending native error.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class G3TSegmentInserter : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
    private object locker = new object();
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public G3TSegmentInserter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(G3TSegmentInserter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~G3TSegmentInserter() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native inserter only while owned. The handle is zeroed afterwards, so repeated
  /// calls are harmless.
  /// </summary>
  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
                lock (locker) {
                    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_G3TSegmentInserter(swigCPtr);
                    }
                }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Allocates the native inserter for this mesh and takes ownership of it.
  /// </summary>
  public G3TSegmentInserter(G3TMesh mesh) : this(CyneNix.new_G3TSegmentInserter(G3TMesh.getCPtr(mesh)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool InsertSegment(G3TVertex endpoint1, G3TVertex endpoint2, bool boundary) {
    bool ret = CyneNix.G3TSegmentInserter_InsertSegment__SWIG_0(swigCPtr, G3TVertex.getCPtr(endpoint1), G3TVertex.getCPtr(endpoint2), boundary);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload omits the boundary flag and calls a separate native entry point, so that value
  /// is chosen natively.
  /// </summary>
  public bool InsertSegment(G3TVertex endpoint1, G3TVertex endpoint2) {
    bool ret = CyneNix.G3TSegmentInserter_InsertSegment__SWIG_1(swigCPtr, G3TVertex.getCPtr(endpoint1), G3TVertex.getCPtr(endpoint2));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void MarkHull() {
    CyneNix.G3TSegmentInserter_MarkHull(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
