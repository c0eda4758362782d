/*
 * Wraps two native mesh objects, a segment handle and a triangle, as managed classes. Every method
 * passes its native handle to CyneNix, then checks CyneNix.SWIGPendingException and throws what it
 * holds. Each wrapper keeps a HandleRef and an ownership flag, and Dispose or the finalizer
 * deletes the native object only when that flag is set. Vertices, meshes and segments fetched by
 * pointer come back as borrowed wrappers, or null for a zero pointer. getTriangle, getSegment and
 * G3TSegmentPtr.Assign return owning wrappers that are never null. Arguments reach native code
 * through getCPtr, which turns a null wrapper into a zero handle.
 */
namespace Teigha.Arc {
  /// <summary>
  /// Managed handle to a native G3TSegmentPtr. Each call forwards to CyneNix and then
  /// rethrows any native error as a managed exception.
  /// </summary>
  public class G3TSegmentPtr : global::System.IDisposable {
    /// <summary>
    /// HandleRef pairs the pointer with this wrapper so the wrapper stays reachable until each
    /// native call returns. Dispose replaces it with a zero handle, after which every method passes
    /// zero to CyneNix.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// When true, this wrapper deletes the native object in Dispose. It is false for borrowed
    /// wrappers and is cleared once the delete has run, so delete happens at most once per wrapper.
    /// </summary>
    protected bool swigCMemOwn;
    /// <summary>
    /// Per-instance lock guarding the delete in Dispose, so an explicit Dispose racing the
    /// finalizer cannot both reach delete_G3TSegmentPtr.
    /// </summary>
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public G3TSegmentPtr(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(G3TSegmentPtr obj) {
      // A null wrapper maps to a HandleRef around IntPtr.Zero, so every method taking a wrapper
      // argument passes zero to native code instead of throwing NullReferenceException.
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs Dispose when the wrapper is collected undisposed, so an owned native object is then
    /// deleted on the finalizer thread.
    /// </summary>
    ~G3TSegmentPtr() {
      Dispose();
    }

    public virtual void Dispose() {
      // The unlocked checks skip the lock for wrappers that are already disposed or that never
      // owned their pointer.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            // Re-checked under the lock: a second caller that waited on the lock finds swigCMemOwn
            // false and skips the delete.
            if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              // Cleared before the native delete, so if delete_G3TSegmentPtr fails, a later
              // Dispose does not try to delete again.
              swigCMemOwn = false;
              CyneNix.delete_G3TSegmentPtr(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        // Reached for owning and borrowed wrappers alike, so any later call on a disposed wrapper
        // passes a zero handle.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // After an explicit Dispose the finalizer would find nothing left to delete, so it is
      // switched off.
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The native constructor runs first through the this(...) chain, and the wrapper takes
    /// ownership of its pointer. The pending-exception check comes only afterwards, so a failed
    /// construction still leaves an owning wrapper that the finalizer disposes.
    /// </summary>
    public G3TSegmentPtr() : this(CyneNix.new_G3TSegmentPtr__SWIG_0(), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// orientation is passed through as a plain int; the managed side checks neither it nor a null
    /// seg, which becomes a zero handle.
    /// </summary>
    public G3TSegmentPtr(G3TSegment seg, int orientation) : this(CyneNix.new_G3TSegmentPtr__SWIG_1(G3TSegment.getCPtr(seg), orientation), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public G3TSegmentPtr(G3TSegment seg) : this(CyneNix.new_G3TSegmentPtr__SWIG_2(G3TSegment.getCPtr(seg)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Overloaded like pivot and next: with from, both handles go to the native call and a null
    /// from becomes zero; without it, only this handle is passed.
    /// </summary>
    public void sym(G3TSegmentPtr from) {
      CyneNix.G3TSegmentPtr_sym__SWIG_0(swigCPtr, G3TSegmentPtr.getCPtr(from));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void sym() {
      CyneNix.G3TSegmentPtr_sym__SWIG_1(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void pivot(G3TSegmentPtr from) {
      CyneNix.G3TSegmentPtr_pivot__SWIG_0(swigCPtr, G3TSegmentPtr.getCPtr(from));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void pivot() {
      CyneNix.G3TSegmentPtr_pivot__SWIG_1(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void next(G3TSegmentPtr from) {
      CyneNix.G3TSegmentPtr_next__SWIG_0(swigCPtr, G3TSegmentPtr.getCPtr(from));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void next() {
      CyneNix.G3TSegmentPtr_next__SWIG_1(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes both handles to native code; a null from reaches it as a zero handle.
    /// </summary>
    public void bond(G3TSegmentPtr from) {
      CyneNix.G3TSegmentPtr_bond(swigCPtr, G3TSegmentPtr.getCPtr(from));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void dissolve() {
      CyneNix.G3TSegmentPtr_dissolve(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Takes a triangle handle rather than a segment handle, linking the two wrapper types.
    /// </summary>
    public void tpivot(G3TTrianglePtr from) {
      CyneNix.G3TSegmentPtr_tpivot(swigCPtr, G3TTrianglePtr.getCPtr(from));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void tdissolve() {
      CyneNix.G3TSegmentPtr_tdissolve(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The vertex wrapper is borrowed (ownership false), so disposing it never deletes the native
    /// vertex. A zero pointer yields null rather than an empty wrapper.
    /// </summary>
    public G3TVertex getOrg() {
      global::System.IntPtr cPtr = CyneNix.G3TSegmentPtr_getOrg(swigCPtr);
      G3TVertex ret = (cPtr == global::System.IntPtr.Zero) ? null : new G3TVertex(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public G3TVertex getDest() {
      global::System.IntPtr cPtr = CyneNix.G3TSegmentPtr_getDest(swigCPtr);
      G3TVertex ret = (cPtr == global::System.IntPtr.Zero) ? null : new G3TVertex(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same borrowed pattern as getOrg. The returned G3TSegment shares the native object, so it
    /// must not be used after that object goes away.
    /// </summary>
    public G3TSegment getPtr() {
      global::System.IntPtr cPtr = CyneNix.G3TSegmentPtr_getPtr(swigCPtr);
      G3TSegment ret = (cPtr == global::System.IntPtr.Zero) ? null : new G3TSegment(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool isDummy() {
      bool ret = CyneNix.G3TSegmentPtr_isDummy(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Queries the native state of the handle; a disposed wrapper sends a zero handle.
    /// </summary>
    public bool isNull() {
      bool ret = CyneNix.G3TSegmentPtr_isNull(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setOrg(G3TVertex v) {
      CyneNix.G3TSegmentPtr_setOrg(swigCPtr, G3TVertex.getCPtr(v));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void setDest(G3TVertex v) {
      CyneNix.G3TSegmentPtr_setDest(swigCPtr, G3TVertex.getCPtr(v));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes both vertex handles in one native call; either may be null and then reaches native
    /// code as zero.
    /// </summary>
    public void setAll(G3TVertex org, G3TVertex dest) {
      CyneNix.G3TSegmentPtr_setAll(swigCPtr, G3TVertex.getCPtr(org), G3TVertex.getCPtr(dest));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Native dereference behaves like getPtr: a borrowed wrapper, or null for a zero pointer.
    /// </summary>
    public G3TSegment __deref__() {
      global::System.IntPtr cPtr = CyneNix.G3TSegmentPtr___deref__(swigCPtr);
      G3TSegment ret = (cPtr == global::System.IntPtr.Zero) ? null : new G3TSegment(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike the getters, the result owns whatever pointer the native assign returns and is never
    /// null. Its Dispose or finalizer therefore calls delete_G3TSegmentPtr on that pointer,
    /// separate from this wrapper.
    /// </summary>
    public G3TSegmentPtr Assign(G3TSegment from) {
      G3TSegmentPtr ret = new G3TSegmentPtr(CyneNix.G3TSegmentPtr_Assign__SWIG_0(swigCPtr, G3TSegment.getCPtr(from)), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same ownership as the G3TSegment overload: both handles go in, and a new owning wrapper
    /// comes back.
    /// </summary>
    public G3TSegmentPtr Assign(G3TSegmentPtr from) {
      G3TSegmentPtr ret = new G3TSegmentPtr(CyneNix.G3TSegmentPtr_Assign__SWIG_1(swigCPtr, G3TSegmentPtr.getCPtr(from)), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Equality is decided natively on the two handles. The class does not override Equals or ==,
    /// so those compare wrapper references only.
    /// </summary>
    public bool IsEqual(G3TSegmentPtr from) {
      bool ret = CyneNix.G3TSegmentPtr_IsEqual(swigCPtr, G3TSegmentPtr.getCPtr(from));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool IsNotEqual(G3TSegmentPtr from) {
      bool ret = CyneNix.G3TSegmentPtr_IsNotEqual(swigCPtr, G3TSegmentPtr.getCPtr(from));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// n is passed unchecked, so any index range is enforced, if at all, beyond this wrapper.
    /// </summary>
    public void setTriangle(int n, G3TTrianglePtr tri) {
      CyneNix.G3TSegmentPtr_setTriangle(swigCPtr, n, G3TTrianglePtr.getCPtr(tri));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void setVertex(int n, G3TVertex ver) {
      CyneNix.G3TSegmentPtr_setVertex(swigCPtr, n, G3TVertex.getCPtr(ver));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void setSegment(int n, G3TSegmentPtr seg) {
      CyneNix.G3TSegmentPtr_setSegment(swigCPtr, n, G3TSegmentPtr.getCPtr(seg));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void setMesh(G3TMesh mesh) {
      CyneNix.G3TSegmentPtr_setMesh(swigCPtr, G3TMesh.getCPtr(mesh));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The overload without an argument calls a separate native entry instead of forwarding a
    /// default value from managed code.
    /// </summary>
    public void setBoundary(bool bound) {
      CyneNix.G3TSegmentPtr_setBoundary__SWIG_0(swigCPtr, bound);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void setBoundary() {
      CyneNix.G3TSegmentPtr_setBoundary__SWIG_1(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The opaque SWIGTYPE wrapper contributes only its handle; a null argument becomes zero.
    /// </summary>
    public void setBad(SWIGTYPE_p_G3TBadSegment from) {
      CyneNix.G3TSegmentPtr_setBad(swigCPtr, SWIGTYPE_p_G3TBadSegment.getCPtr(from));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Always returns an owning wrapper, even around a zero pointer, so isNull rather than a null
    /// test tells an empty result apart.
    /// </summary>
    public G3TTrianglePtr getTriangle(int n) {
      G3TTrianglePtr ret = new G3TTrianglePtr(CyneNix.G3TSegmentPtr_getTriangle(swigCPtr, n), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Borrowed vertex wrapper, or null when the native call returns a zero pointer.
    /// </summary>
    public G3TVertex getVertex(int n) {
      global::System.IntPtr cPtr = CyneNix.G3TSegmentPtr_getVertex(swigCPtr, n);
      G3TVertex ret = (cPtr == global::System.IntPtr.Zero) ? null : new G3TVertex(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Owning and never null, as in getTriangle. Each call allocates a new wrapper that deletes its
    /// own pointer when disposed.
    /// </summary>
    public G3TSegmentPtr getSegment(int n) {
      G3TSegmentPtr ret = new G3TSegmentPtr(CyneNix.G3TSegmentPtr_getSegment(swigCPtr, n), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Borrowed mesh wrapper; disposing it never deletes the mesh.
    /// </summary>
    public G3TMesh getMesh() {
      global::System.IntPtr cPtr = CyneNix.G3TSegmentPtr_getMesh(swigCPtr);
      G3TMesh ret = (cPtr == global::System.IntPtr.Zero) ? null : new G3TMesh(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool isBoundary() {
      bool ret = CyneNix.G3TSegmentPtr_isBoundary(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool isBad() {
      bool ret = CyneNix.G3TSegmentPtr_isBad(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Output is produced natively; nothing is returned to managed code.
    /// </summary>
    public void print() {
      CyneNix.G3TSegmentPtr_print(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Owns a native triangle under the same ownership and disposal rules as G3TSegmentPtr. Its
  /// methods are virtual, so a subclass can override them.
  /// </summary>
  public class G3TTriangle : global::System.IDisposable {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public G3TTriangle(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(G3TTriangle obj) {
      // A null triangle maps to a zero handle, as in G3TSegmentPtr.getCPtr.
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~G3TTriangle() {
      Dispose();
    }

    /// <summary>
    /// Same double-checked, locked delete as G3TSegmentPtr.Dispose, calling delete_G3TTriangle
    /// instead.
    /// </summary>
    public virtual void Dispose() {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_G3TTriangle(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }

    public G3TTriangle() : this(CyneNix.new_G3TTriangle__SWIG_0(), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Constructors taking a mesh plus three, two, one or no vertices. Each call picks a distinct
    /// native constructor, and every null argument reaches it as a zero handle.
    /// </summary>
    public G3TTriangle(G3TMesh mesh, G3TVertex org, G3TVertex dest, G3TVertex apex) : this(CyneNix.new_G3TTriangle__SWIG_1(G3TMesh.getCPtr(mesh), G3TVertex.getCPtr(org), G3TVertex.getCPtr(dest), G3TVertex.getCPtr(apex)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public G3TTriangle(G3TMesh mesh, G3TVertex org, G3TVertex dest) : this(CyneNix.new_G3TTriangle__SWIG_2(G3TMesh.getCPtr(mesh), G3TVertex.getCPtr(org), G3TVertex.getCPtr(dest)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public G3TTriangle(G3TMesh mesh, G3TVertex org) : this(CyneNix.new_G3TTriangle__SWIG_3(G3TMesh.getCPtr(mesh), G3TVertex.getCPtr(org)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public G3TTriangle(G3TMesh mesh) : this(CyneNix.new_G3TTriangle__SWIG_4(G3TMesh.getCPtr(mesh)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Builds a new native triangle from from's handle, owned by this wrapper apart from from. A
    /// null from is passed as zero.
    /// </summary>
    public G3TTriangle(G3TTriangle from) : this(CyneNix.new_G3TTriangle__SWIG_5(G3TTriangle.getCPtr(from)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Link setters are indexed by n with no managed range check. The setters pass handles only, so
    /// the arguments remain owned by their own wrappers.
    /// </summary>
    public virtual void setTriangle(int n, G3TTrianglePtr tri) {
      CyneNix.G3TTriangle_setTriangle(swigCPtr, n, G3TTrianglePtr.getCPtr(tri));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void setVertex(int n, G3TVertex ver) {
      CyneNix.G3TTriangle_setVertex(swigCPtr, n, G3TVertex.getCPtr(ver));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void setSegment(int n, G3TSegmentPtr seg) {
      CyneNix.G3TTriangle_setSegment(swigCPtr, n, G3TSegmentPtr.getCPtr(seg));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void setMesh(G3TMesh mesh) {
      CyneNix.G3TTriangle_setMesh(swigCPtr, G3TMesh.getCPtr(mesh));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The argument-free overload calls its own native entry rather than passing a managed default.
    /// </summary>
    public virtual void setInfected(bool infect) {
      CyneNix.G3TTriangle_setInfected__SWIG_0(swigCPtr, infect);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void setInfected() {
      CyneNix.G3TTriangle_setInfected__SWIG_1(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void setBad(SWIGTYPE_p_G3TBadTriangle from) {
      CyneNix.G3TTriangle_setBad(swigCPtr, SWIGTYPE_p_G3TBadTriangle.getCPtr(from));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Owning result that is never null, as in G3TSegmentPtr.getTriangle; each call creates a
    /// separate wrapper.
    /// </summary>
    public virtual G3TTrianglePtr getTriangle(int n) {
      G3TTrianglePtr ret = new G3TTrianglePtr(CyneNix.G3TTriangle_getTriangle(swigCPtr, n), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Borrowed vertex wrapper, or null for a zero pointer.
    /// </summary>
    public virtual G3TVertex getVertex(int n) {
      global::System.IntPtr cPtr = CyneNix.G3TTriangle_getVertex(swigCPtr, n);
      G3TVertex ret = (cPtr == global::System.IntPtr.Zero) ? null : new G3TVertex(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Owning, never-null segment handle; disposing it deletes only that handle's native object.
    /// </summary>
    public virtual G3TSegmentPtr getSegment(int n) {
      G3TSegmentPtr ret = new G3TSegmentPtr(CyneNix.G3TTriangle_getSegment(swigCPtr, n), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Borrowed mesh wrapper, or null for a zero pointer.
    /// </summary>
    public virtual G3TMesh getMesh() {
      global::System.IntPtr cPtr = CyneNix.G3TTriangle_getMesh(swigCPtr);
      G3TMesh ret = (cPtr == global::System.IntPtr.Zero) ? null : new G3TMesh(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool isInfected() {
      bool ret = CyneNix.G3TTriangle_isInfected(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool isBad() {
      bool ret = CyneNix.G3TTriangle_isBad(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void print() {
      CyneNix.G3TTriangle_print(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Unlike G3TSegmentPtr.Assign, it returns nothing and creates no wrapper, so no new ownership
    /// arises.
    /// </summary>
    public virtual void Assign(G3TTriangle from) {
      CyneNix.G3TTriangle_Assign(swigCPtr, G3TTriangle.getCPtr(from));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

}
