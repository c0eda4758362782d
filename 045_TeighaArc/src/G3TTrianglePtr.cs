/*
 * Wraps a native triangle handle for managed callers: each instance keeps a HandleRef to native
 * memory and a flag saying whether it must delete that memory. Every public method passes its own
 * handle, plus the handles of any wrapper arguments obtained through getCPtr, to a matching
 * CyneNix function. After that call it rethrows any exception that CyneNix.SWIGPendingException
 * recorded. Owning instances come from the public constructors and from getTriangle, getSegment
 * and Assign, while the vertex, triangle and mesh accessors return non-owning wrappers. Dispose,
 * called directly or by the finalizer, deletes owned native memory at most once.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class G3TTrianglePtr : IDisposable {
  /// <summary>
  /// This instance is recorded as the holder of the native address, so the wrapper stays reachable
  /// while a native call uses the handle. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete, so a
  /// repeated or concurrent Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Per-instance lock that guards the check-and-delete in Dispose, so only one thread performs the
  /// delete.
  /// </summary>
  private object locker = new object();
  
  /// <summary>
  /// Adopts an existing native pointer. With cMemoryOwn true, this wrapper deletes it on Dispose;
  /// with false, deletion is left to whatever owns the native object. The attribute hides this
  /// constructor from editor completion.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public G3TTrianglePtr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Produces the handle passed into CyneNix calls. A null wrapper maps to a zero handle instead of
  /// throwing, so null arguments reach native code as a zero pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(G3TTrianglePtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization. It frees
  /// owned native memory on the finalizer thread.
  /// </summary>
  ~G3TTrianglePtr() {
    Dispose();
  }

  public virtual void Dispose() {
    // A zero handle means the wrapper is already disposed, so nothing is deleted and only
    // finalization is suppressed.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Rechecked inside the lock because another thread may have disposed between the outer
          // test and acquiring the lock.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_G3TTrianglePtr(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed for non-owning wrappers too, so any later method call passes a zero
      // pointer to CyneNix.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Each public constructor creates a new native object and owns it. The pending-exception check
  /// runs only after the chained constructor has stored the pointer.
  /// </summary>
  public G3TTrianglePtr() : this(CyneNix.new_G3TTrianglePtr__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The orientation value goes to native code unchanged, and a null tr is sent as a zero pointer.
  /// </summary>
  public G3TTrianglePtr(G3TTriangle tr, int orientation) : this(CyneNix.new_G3TTrianglePtr__SWIG_1(G3TTriangle.getCPtr(tr), orientation), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public G3TTrianglePtr(G3TTriangle tr) : this(CyneNix.new_G3TTrianglePtr__SWIG_2(G3TTriangle.getCPtr(tr)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overloads taking from pass that wrapper's handle as a second argument, while the no-argument
  /// forms act on this handle alone. Every method down to rprev follows this same pairing, each
  /// with two separate native entry points.
  /// </summary>
  public void sym(G3TTrianglePtr from) {
    CyneNix.G3TTrianglePtr_sym__SWIG_0(swigCPtr, G3TTrianglePtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void sym() {
    CyneNix.G3TTrianglePtr_sym__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void lnext(G3TTrianglePtr from) {
    CyneNix.G3TTrianglePtr_lnext__SWIG_0(swigCPtr, G3TTrianglePtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void lnext() {
    CyneNix.G3TTrianglePtr_lnext__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void lprev(G3TTrianglePtr from) {
    CyneNix.G3TTrianglePtr_lprev__SWIG_0(swigCPtr, G3TTrianglePtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void lprev() {
    CyneNix.G3TTrianglePtr_lprev__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void onext(G3TTrianglePtr from) {
    CyneNix.G3TTrianglePtr_onext__SWIG_0(swigCPtr, G3TTrianglePtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void onext() {
    CyneNix.G3TTrianglePtr_onext__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void oprev(G3TTrianglePtr from) {
    CyneNix.G3TTrianglePtr_oprev__SWIG_0(swigCPtr, G3TTrianglePtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void oprev() {
    CyneNix.G3TTrianglePtr_oprev__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void dnext(G3TTrianglePtr from) {
    CyneNix.G3TTrianglePtr_dnext__SWIG_0(swigCPtr, G3TTrianglePtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void dnext() {
    CyneNix.G3TTrianglePtr_dnext__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void dprev(G3TTrianglePtr from) {
    CyneNix.G3TTrianglePtr_dprev__SWIG_0(swigCPtr, G3TTrianglePtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void dprev() {
    CyneNix.G3TTrianglePtr_dprev__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void rnext(G3TTrianglePtr from) {
    CyneNix.G3TTrianglePtr_rnext__SWIG_0(swigCPtr, G3TTrianglePtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void rnext() {
    CyneNix.G3TTrianglePtr_rnext__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void rprev(G3TTrianglePtr from) {
    CyneNix.G3TTrianglePtr_rprev__SWIG_0(swigCPtr, G3TTrianglePtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void rprev() {
    CyneNix.G3TTrianglePtr_rprev__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bond, spivot and sbond pass another wrapper's handle alongside this one, whereas dissolve and
  /// sdissolve take only this handle.
  /// </summary>
  public void bond(G3TTrianglePtr from) {
    CyneNix.G3TTrianglePtr_bond(swigCPtr, G3TTrianglePtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void dissolve() {
    CyneNix.G3TTrianglePtr_dissolve(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void spivot(G3TSegmentPtr from) {
    CyneNix.G3TTrianglePtr_spivot(swigCPtr, G3TSegmentPtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void sdissolve() {
    CyneNix.G3TTrianglePtr_sdissolve(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void sbond(G3TSegmentPtr from) {
    CyneNix.G3TTrianglePtr_sbond(swigCPtr, G3TSegmentPtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when native code yields a zero pointer, and otherwise a non-owning G3TVertex, so
  /// disposing the result never deletes the vertex. getDest, getApex, getPtr and __deref__ wrap
  /// their results the same way.
  /// </summary>
  public G3TVertex getOrg() {
    IntPtr cPtr = CyneNix.G3TTrianglePtr_getOrg(swigCPtr);
    G3TVertex ret = (cPtr == IntPtr.Zero) ? null : new G3TVertex(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public G3TVertex getDest() {
    IntPtr cPtr = CyneNix.G3TTrianglePtr_getDest(swigCPtr);
    G3TVertex ret = (cPtr == IntPtr.Zero) ? null : new G3TVertex(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public G3TVertex getApex() {
    IntPtr cPtr = CyneNix.G3TTrianglePtr_getApex(swigCPtr);
    G3TVertex ret = (cPtr == IntPtr.Zero) ? null : new G3TVertex(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public G3TTriangle getPtr() {
    IntPtr cPtr = CyneNix.G3TTrianglePtr_getPtr(swigCPtr);
    G3TTriangle ret = (cPtr == IntPtr.Zero) ? null : new G3TTriangle(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The boolean is computed natively from this handle; the managed side only forwards it after the
  /// exception check.
  /// </summary>
  public bool isDummy() {
    bool ret = CyneNix.G3TTrianglePtr_isDummy(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isNull() {
    bool ret = CyneNix.G3TTrianglePtr_isNull(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each setter passes the vertex handle through getCPtr, so a null vertex arrives as a zero
  /// pointer. setAll sends all three handles in org, dest, apex order.
  /// </summary>
  public void setOrg(G3TVertex v) {
    CyneNix.G3TTrianglePtr_setOrg(swigCPtr, G3TVertex.getCPtr(v));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setDest(G3TVertex v) {
    CyneNix.G3TTrianglePtr_setDest(swigCPtr, G3TVertex.getCPtr(v));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setApex(G3TVertex v) {
    CyneNix.G3TTrianglePtr_setApex(swigCPtr, G3TVertex.getCPtr(v));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setAll(G3TVertex org, G3TVertex dest, G3TVertex apex) {
    CyneNix.G3TTrianglePtr_setAll(swigCPtr, G3TVertex.getCPtr(org), G3TVertex.getCPtr(dest), G3TVertex.getCPtr(apex));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public G3TTriangle __deref__() {
    IntPtr cPtr = CyneNix.G3TTrianglePtr___deref__(swigCPtr);
    G3TTriangle ret = (cPtr == IntPtr.Zero) ? null : new G3TTriangle(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the pointer returned by the native call in a new owning wrapper that is separate from
  /// this instance and must be disposed on its own. It is created even when that pointer is zero,
  /// so the result is never null.
  /// </summary>
  public G3TTrianglePtr Assign(G3TTriangle from) {
    G3TTrianglePtr ret = new G3TTrianglePtr(CyneNix.G3TTrianglePtr_Assign__SWIG_0(swigCPtr, G3TTriangle.getCPtr(from)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public G3TTrianglePtr Assign(G3TTrianglePtr from) {
    G3TTrianglePtr ret = new G3TTrianglePtr(CyneNix.G3TTrianglePtr_Assign__SWIG_1(swigCPtr, G3TTrianglePtr.getCPtr(from)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares natively on the two handles rather than by managed reference. A null argument is
  /// passed as a zero pointer.
  /// </summary>
  public bool IsEqual(G3TTrianglePtr from) {
    bool ret = CyneNix.G3TTrianglePtr_IsEqual(swigCPtr, G3TTrianglePtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(G3TTrianglePtr from) {
    bool ret = CyneNix.G3TTrianglePtr_IsNotEqual(swigCPtr, G3TTrianglePtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// n is passed to native code unchecked, so its valid range is decided there. setVertex and
  /// setSegment treat their index the same way.
  /// </summary>
  public void setTriangle(int n, G3TTrianglePtr tri) {
    CyneNix.G3TTrianglePtr_setTriangle(swigCPtr, n, G3TTrianglePtr.getCPtr(tri));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setVertex(int n, G3TVertex ver) {
    CyneNix.G3TTrianglePtr_setVertex(swigCPtr, n, G3TVertex.getCPtr(ver));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setSegment(int n, G3TSegmentPtr seg) {
    CyneNix.G3TTrianglePtr_setSegment(swigCPtr, n, G3TSegmentPtr.getCPtr(seg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setMesh(G3TMesh mesh) {
    CyneNix.G3TTrianglePtr_setMesh(swigCPtr, G3TMesh.getCPtr(mesh));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The bool overload and the parameterless overload call different native entry points.
  /// </summary>
  public void setInfected(bool infect) {
    CyneNix.G3TTrianglePtr_setInfected__SWIG_0(swigCPtr, infect);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setInfected() {
    CyneNix.G3TTrianglePtr_setInfected__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes an opaque pointer wrapper whose handle is forwarded unchanged.
  /// </summary>
  public void setBad(SWIGTYPE_p_G3TBadTriangle from) {
    CyneNix.G3TTrianglePtr_setBad(swigCPtr, SWIGTYPE_p_G3TBadTriangle.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike getVertex, this returns an owning wrapper and never null, so the caller should Dispose
  /// it. getSegment below behaves the same way.
  /// </summary>
  public G3TTrianglePtr getTriangle(int n) {
    G3TTrianglePtr ret = new G3TTrianglePtr(CyneNix.G3TTrianglePtr_getTriangle(swigCPtr, n), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public G3TVertex getVertex(int n) {
    IntPtr cPtr = CyneNix.G3TTrianglePtr_getVertex(swigCPtr, n);
    G3TVertex ret = (cPtr == IntPtr.Zero) ? null : new G3TVertex(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public G3TSegmentPtr getSegment(int n) {
    G3TSegmentPtr ret = new G3TSegmentPtr(CyneNix.G3TTrianglePtr_getSegment(swigCPtr, n), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null for a zero pointer, and otherwise a non-owning G3TMesh that never deletes the
  /// mesh.
  /// </summary>
  public G3TMesh getMesh() {
    IntPtr cPtr = CyneNix.G3TTrianglePtr_getMesh(swigCPtr);
    G3TMesh ret = (cPtr == IntPtr.Zero) ? null : new G3TMesh(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isInfected() {
    bool ret = CyneNix.G3TTrianglePtr_isInfected(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isBad() {
    bool ret = CyneNix.G3TTrianglePtr_isBad(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All output happens on the native side; nothing is returned to the caller.
  /// </summary>
  public void print() {
    CyneNix.G3TTrianglePtr_print(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
