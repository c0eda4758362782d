/*
 * Wraps a native segment record. Its constructors allocate a native segment that this wrapper
 * owns: an empty one, one bound to a mesh with zero, one or two endpoint vertices, or a copy of
 * another segment. Indexed setters and getters read and write the segment's triangles, vertices
 * and neighbouring segments, and further calls handle its mesh, boundary flag and bad-segment
 * data. Every call checks SWIGPendingException afterwards. Dispose deletes the native segment only
 * while this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class G3TSegment : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper alive for the length of each native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructors that allocate. Cleared by Dispose before the native delete, so the
  /// delete happens once.
  /// </summary>
  protected bool swigCMemOwn;
    /// <summary>
    /// Serialises the ownership check and delete in Dispose.
    /// </summary>
    private object locker = new object();
  
  /// <summary>
  /// Wraps an existing pointer without copying it. Ownership follows cMemoryOwn.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public G3TSegment(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null segment becomes a zero handle for the native side.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(G3TSegment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~G3TSegment() {
    Dispose();
  }

  /// <summary>
  /// After the first call the handle is zero, so repeated calls only repeat GC.SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
                lock (locker) {
                    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_G3TSegment(swigCPtr);
                    }
                }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public G3TSegment() : this(CyneNix.new_G3TSegment__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overloads with fewer vertices call separate native constructors, and the vertices left out are
  /// filled in natively.
  /// </summary>
  public G3TSegment(G3TMesh mesh, G3TVertex org, G3TVertex dest) : this(CyneNix.new_G3TSegment__SWIG_1(G3TMesh.getCPtr(mesh), G3TVertex.getCPtr(org), G3TVertex.getCPtr(dest)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public G3TSegment(G3TMesh mesh, G3TVertex org) : this(CyneNix.new_G3TSegment__SWIG_2(G3TMesh.getCPtr(mesh), G3TVertex.getCPtr(org)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public G3TSegment(G3TMesh mesh) : this(CyneNix.new_G3TSegment__SWIG_3(G3TMesh.getCPtr(mesh)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native segment from `from` and owns it, so disposing either wrapper leaves the
  /// other valid.
  /// </summary>
  public G3TSegment(G3TSegment from) : this(CyneNix.new_G3TSegment__SWIG_4(G3TSegment.getCPtr(from)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index n is passed to the native side unchecked, and the same holds for every indexed
  /// accessor here.
  /// </summary>
  public virtual void setTriangle(int n, G3TTrianglePtr tri) {
    CyneNix.G3TSegment_setTriangle(swigCPtr, n, G3TTrianglePtr.getCPtr(tri));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void setVertex(int n, G3TVertex ver) {
    CyneNix.G3TSegment_setVertex(swigCPtr, n, G3TVertex.getCPtr(ver));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void setSegment(int n, G3TSegmentPtr seg) {
    CyneNix.G3TSegment_setSegment(swigCPtr, n, G3TSegmentPtr.getCPtr(seg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void setMesh(G3TMesh mesh) {
    CyneNix.G3TSegment_setMesh(swigCPtr, G3TMesh.getCPtr(mesh));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void setBoundary(bool bound) {
    CyneNix.G3TSegment_setBoundary__SWIG_0(swigCPtr, bound);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload takes no argument and calls its own native entry point, so the value it sets is
  /// decided natively.
  /// </summary>
  public virtual void setBoundary() {
    CyneNix.G3TSegment_setBoundary__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void setBad(SWIGTYPE_p_G3TBadSegment from) {
    CyneNix.G3TSegment_setBad(swigCPtr, SWIGTYPE_p_G3TBadSegment.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is always a new wrapper marked as owning, with no null check, unlike getVertex and
  /// getMesh.
  /// </summary>
  public virtual G3TTrianglePtr getTriangle(int n) {
    G3TTrianglePtr ret = new G3TTrianglePtr(CyneNix.G3TSegment_getTriangle(swigCPtr, n), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a borrowed wrapper, or null for a zero pointer. Disposing it never deletes the native
  /// vertex.
  /// </summary>
  public virtual G3TVertex getVertex(int n) {
    IntPtr cPtr = CyneNix.G3TSegment_getVertex(swigCPtr, n);
    G3TVertex ret = (cPtr == IntPtr.Zero) ? null : new G3TVertex(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual G3TSegmentPtr getSegment(int n) {
    G3TSegmentPtr ret = new G3TSegmentPtr(CyneNix.G3TSegment_getSegment(swigCPtr, n), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Borrowed like getVertex: null when the segment has no mesh pointer.
  /// </summary>
  public virtual G3TMesh getMesh() {
    IntPtr cPtr = CyneNix.G3TSegment_getMesh(swigCPtr);
    G3TMesh ret = (cPtr == IntPtr.Zero) ? null : new G3TMesh(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isBoundary() {
    bool ret = CyneNix.G3TSegment_isBoundary(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isBad() {
    bool ret = CyneNix.G3TSegment_isBad(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void print() {
    CyneNix.G3TSegment_print(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies `from` into this existing native segment, whereas the copy constructor allocates a new
  /// one.
  /// </summary>
  public virtual void Assign(G3TSegment from) {
    CyneNix.G3TSegment_Assign(swigCPtr, G3TSegment.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
