/*
 * Wraps a native iterator that walks the edges of a body. The body-taking constructor creates the
 * native iterator and owns it. `done`, `next` and `get` each forward to a CyneNix entry point and
 * then rethrow any exception the native side left pending. `Dispose`, called directly or from the
 * finalizer, deletes the native iterator only while this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class EdgeBodyIterator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Serialises the ownership check in `Dispose`, so that two threads disposing at the same moment
  /// delete the native iterator at most once.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public EdgeBodyIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // `HandleRef` keeps this wrapper reachable until each native call that receives the handle has
    // returned.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(EdgeBodyIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EdgeBodyIterator() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
       lock (locker)
       {
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_EdgeBodyIterator(swigCPtr);
        }
       }
       swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// `pBody` is passed as its raw pointer; a null body becomes a zero pointer, because `getCPtr`
  /// maps null that way.
  /// </summary>
  public EdgeBodyIterator(SWIGTYPE_p_FacetModeler__Body pBody) : this(CyneNix.new_EdgeBodyIterator(SWIGTYPE_p_FacetModeler__Body.getCPtr(pBody)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool done() {
    bool ret = CyneNix.EdgeBodyIterator_done(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void next(bool bNextLoop) {
    // `bNextLoop` is handed to the native overload unchanged; the parameterless `next` calls a
    // separate native overload.
    CyneNix.EdgeBodyIterator_next__SWIG_0(swigCPtr, bNextLoop);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void next() {
    CyneNix.EdgeBodyIterator_next__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Edge get() {
    IntPtr cPtr = CyneNix.EdgeBodyIterator_get(swigCPtr);
    // The returned `Edge` is created with ownership false, so disposing it never deletes the
    // native edge. A zero native pointer comes back as null rather than as an empty wrapper.
    Edge ret = (cPtr == IntPtr.Zero) ? null : new Edge(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
