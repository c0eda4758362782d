/*
 * Wraps a native iterator over the edges of a single face. It has the same lifetime and calling
 * scheme as the body iterator: the face-taking constructor owns the native object, and `done`,
 * `next` and `get` each forward to CyneNix and then rethrow any pending native exception. The
 * edges it hands out are non-owning wrappers.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class EdgeFaceIterator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public EdgeFaceIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(EdgeFaceIterator obj) {
    // A null wrapper maps to a zero handle, so passing null into a native call gives that call a
    // null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EdgeFaceIterator() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
       lock (locker)
       {
        // The state is checked again inside the lock. The flag is cleared before the delete, so a
        // repeated `Dispose`, including the finalizer's, skips the delete.
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_EdgeFaceIterator(swigCPtr);
        }
       }
       swigCMemOwn = false;
      }
      // After this line the handle is zero, so later `Dispose` calls do nothing, and any other
      // method called afterwards passes a zero handle to native code.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The constructed iterator owns its native object; `pFace` itself is only referenced, not taken
  /// over.
  /// </summary>
  public EdgeFaceIterator(Face pFace) : this(CyneNix.new_EdgeFaceIterator(Face.getCPtr(pFace)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool done() {
    bool ret = CyneNix.EdgeFaceIterator_done(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void next(bool bNextLoop) {
    CyneNix.EdgeFaceIterator_next__SWIG_0(swigCPtr, bNextLoop);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void next() {
    CyneNix.EdgeFaceIterator_next__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Edge get() {
    IntPtr cPtr = CyneNix.EdgeFaceIterator_get(swigCPtr);
    // A zero pointer from native code yields null. Otherwise the `Edge` wrapper does not own the
    // native edge, and disposing it leaves the edge in place.
    Edge ret = (cPtr == IntPtr.Zero) ? null : new Edge(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
