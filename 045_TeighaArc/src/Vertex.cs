/*
 * Wraps a native vertex that belongs to a body and sits in a doubly linked chain. prev and next
 * walk the chain, while addNext, set, setNext and setPrev rewire it on the native side. After each
 * native call, CyneNix.SWIGPendingException is checked, so native errors surface as managed
 * exceptions. Vertices returned by prev and next are non-owning wrappers, so disposing them leaves
 * the native vertex in place. Only the point-and-body constructor creates an owning wrapper, which
 * deletes its native vertex on Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

/// <summary>
/// Vertex class
/// </summary>
public class Vertex : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native vertex; false for wrappers over vertices owned
  /// elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Vertex(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null Vertex becomes a zero handle, so null can be passed to the linking methods below and
  /// reaches native code as a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Vertex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Vertex() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // Rechecked inside the lock so racing Dispose calls delete at most once; the handle is
          // then zeroed so any later Dispose does nothing.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_Vertex(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The new wrapper owns the native vertex, which is created from the point and the body's handle.
  /// </summary>
  public Vertex(OdGePoint3d ptPoint, SWIGTYPE_p_FacetModeler__Body pBody) : this(CyneNix.new_Vertex(OdGePoint3d.getCPtr(ptPoint), SWIGTYPE_p_FacetModeler__Body.getCPtr(pBody)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGePoint3d point() {
    // The point wrapper is created with ownership false, so disposing it does not free the native
    // point.
    OdGePoint3d ret = new OdGePoint3d(CyneNix.Vertex_point(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Vertex prev() {
    IntPtr cPtr = CyneNix.Vertex_prev(swigCPtr);
    // A zero native pointer yields null. Each call builds a fresh wrapper, so two calls for the
    // same native vertex return distinct objects; compare getCPtr(...).Handle values rather than
    // references.
    Vertex ret = (cPtr == IntPtr.Zero) ? null : new Vertex(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Vertex next() {
    IntPtr cPtr = CyneNix.Vertex_next(swigCPtr);
    // Same null and non-owning rules as prev.
    Vertex ret = (cPtr == IntPtr.Zero) ? null : new Vertex(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setPoint(OdGePoint3d ptPoint) {
    CyneNix.Vertex_setPoint(swigCPtr, OdGePoint3d.getCPtr(ptPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void addNext(Vertex pNext) {
    CyneNix.Vertex_addNext(swigCPtr, Vertex.getCPtr(pNext));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(Vertex pPrev, Vertex pNext) {
    CyneNix.Vertex_set(swigCPtr, Vertex.getCPtr(pPrev), Vertex.getCPtr(pNext));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setNext(Vertex pNext) {
    CyneNix.Vertex_setNext(swigCPtr, Vertex.getCPtr(pNext));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setPrev(Vertex pPrev) {
    CyneNix.Vertex_setPrev(swigCPtr, Vertex.getCPtr(pPrev));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool at(Surface pSurface) {
    bool ret = CyneNix.Vertex_at(swigCPtr, Surface.getCPtr(pSurface));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void normal(Face atF, OdGeVector3d normal) {
    // Returns nothing; the face and the caller-supplied vector object are both handed to native
    // code by handle.
    CyneNix.Vertex_normal(swigCPtr, Face.getCPtr(atF), OdGeVector3d.getCPtr(normal));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void addSurfaceData(Surface pSurface) {
    CyneNix.Vertex_addSurfaceData(swigCPtr, Surface.getCPtr(pSurface));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void removeSurfaceData(Surface pSurface) {
    CyneNix.Vertex_removeSurfaceData(swigCPtr, Surface.getCPtr(pSurface));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
