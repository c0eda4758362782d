/*
 * Iterates over the native vertices of a body. It is built from the body, then done is tested
 * before each get, and next advances. The iterator owns its native state and deletes it on
 * Dispose, while every Vertex it hands back is a non-owning wrapper.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class VertexIterator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public VertexIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(VertexIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VertexIterator() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_VertexIterator(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public VertexIterator(SWIGTYPE_p_FacetModeler__Body pBody) : this(CyneNix.new_VertexIterator(SWIGTYPE_p_FacetModeler__Body.getCPtr(pBody)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool done() {
    // Typical loop: while (!it.done()) { var v = it.get(); ...; it.next(); }.
    bool ret = CyneNix.VertexIterator_done(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void next() {
    CyneNix.VertexIterator_next(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Vertex get() {
    IntPtr cPtr = CyneNix.VertexIterator_get(swigCPtr);
    // A zero pointer gives null; otherwise the Vertex does not own its native vertex, so disposing
    // it leaves that vertex alive.
    Vertex ret = (cPtr == IntPtr.Zero) ? null : new Vertex(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
