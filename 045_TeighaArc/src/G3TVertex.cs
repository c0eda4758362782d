/*
 * Wraps a native triangle vertex behind a HandleRef and forwards every operation to static CyneNix
 * functions, passing the stored handle. The constructor that takes a raw pointer and a flag sets
 * up each wrapper; the public constructors pass it a freshly created native object and mark it as
 * owned. Each wrapper method checks CyneNix.SWIGPendingException after its native call and
 * rethrows any pending error, so native failures surface as managed exceptions. Dispose, which the
 * finalizer also calls, deletes the native vertex only when this wrapper owns it, then zeroes the
 * handle.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
///  Triangle vertex
/// </summary>
public class G3TVertex : IDisposable {
  /// <summary>
  /// Native vertex pointer. HandleRef keeps this wrapper reachable while a native call is running,
  /// so the finalizer cannot free the vertex mid-call. Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native vertex. It is cleared before the delete, so a second
  /// Dispose does not delete again.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Per-instance lock around the delete, so two Dispose calls on the same wrapper delete the
  /// vertex at most once.
  /// </summary>
  private object locker = new object();
  
  /// <summary>
  /// Adopts an existing native pointer. With cMemoryOwn false, Dispose only drops the handle and
  /// leaves the native vertex alive.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public G3TVertex(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(G3TVertex obj) {
    // A null wrapper maps to a zero handle, so a null vertex argument reaches the native side as a
    // zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers that were never disposed explicitly.
  /// </summary>
  ~G3TVertex() {
    Dispose();
  }

  public virtual void Dispose() {
    // A zero handle means the wrapper is already disposed or was never attached, so only
    // finalization is suppressed.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Checked again inside the lock, because another thread may have deleted the vertex
          // between the outer test and taking the lock.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_G3TVertex(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Reset even for non-owned wrappers, so later calls on this object pass a zero pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // After the first Dispose, the finalizer has nothing left to do.
    GC.SuppressFinalize(this);
  }

/*****************/
/***** Enums *****/
/*****************/
  /// <summary>
  /// Triangle vertex type
  /// </summary>
  public enum VertexType {
    /// <summary>
    /// getType and setType cast these values to and from int, so the numbers must match the native
    /// side.
    /// </summary>
    Unknown = 0,
    Input = 1,
    Segment = 2,
    Free = 3,
  }

/*****************/
/** Constructors */
/*****************/
  public G3TVertex() : this(CyneNix.new_G3TVertex__SWIG_0(), true) {
    // Native errors are recorded as pending rather than thrown. This check turns one into a
    // managed exception before the new wrapper is used.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public G3TVertex(SWIGTYPE_p_Numeric xx, SWIGTYPE_p_Numeric yy, bool bound) : this(CyneNix.new_G3TVertex__SWIG_1(SWIGTYPE_p_Numeric.getCPtr(xx), SWIGTYPE_p_Numeric.getCPtr(yy), bound), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public G3TVertex(SWIGTYPE_p_Numeric xx, SWIGTYPE_p_Numeric yy) : this(CyneNix.new_G3TVertex__SWIG_2(SWIGTYPE_p_Numeric.getCPtr(xx), SWIGTYPE_p_Numeric.getCPtr(yy)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a separate owned native vertex from the pointer held by from; disposing one wrapper
  /// does not free the other.
  /// </summary>
  public G3TVertex(G3TVertex from) : this(CyneNix.new_G3TVertex__SWIG_3(G3TVertex.getCPtr(from)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/*****************/
/** Get methods **/
/*****************/
  public SWIGTYPE_p_Numeric getX() {
    // The result is wrapped with ownership true, so disposing the returned SWIGTYPE_p_Numeric
    // deletes that native value. Each call yields a new wrapper.
    SWIGTYPE_p_Numeric ret = new SWIGTYPE_p_Numeric(CyneNix.G3TVertex_getX(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Numeric getY() {
    SWIGTYPE_p_Numeric ret = new SWIGTYPE_p_Numeric(CyneNix.G3TVertex_getY(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Is vertex on contour?
  /// </summary>
  public bool isBoundary() {
    bool ret = CyneNix.G3TVertex_isBoundary(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public G3TTrianglePtr getTri() {
    // Like getX, the returned triangle wrapper owns its native pointer.
    G3TTrianglePtr ret = new G3TTrianglePtr(CyneNix.G3TVertex_getTri(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public G3TVertex.VertexType getType() {
    // The int is cast without a range check, so a native value outside 0–3 comes back as an
    // undeclared VertexType value.
    G3TVertex.VertexType ret = (G3TVertex.VertexType)CyneNix.G3TVertex_getType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/*****************/
/** Set methods **/
/*****************/

  public void setX(SWIGTYPE_p_Numeric xx) {
    CyneNix.G3TVertex_setX(swigCPtr, SWIGTYPE_p_Numeric.getCPtr(xx));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setY(SWIGTYPE_p_Numeric yy) {
    CyneNix.G3TVertex_setY(swigCPtr, SWIGTYPE_p_Numeric.getCPtr(yy));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setBoundary(bool bound) {
    // This overload and the parameterless one call different native entry points; the
    // parameterless form passes no flag at all.
    CyneNix.G3TVertex_setBoundary__SWIG_0(swigCPtr, bound);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setBoundary() {
    CyneNix.G3TVertex_setBoundary__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setTri(G3TTrianglePtr from) {
    CyneNix.G3TVertex_setTri(swigCPtr, G3TTrianglePtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setType(G3TVertex.VertexType type) {
    // Sent as its int value, per the numbering in VertexType.
    CyneNix.G3TVertex_setType(swigCPtr, (int)type);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setAll(SWIGTYPE_p_Numeric xx, SWIGTYPE_p_Numeric yy, bool bound, G3TVertex.VertexType type) {
    // This overload is the only one that sets the type along with the coordinates and boundary
    // flag.
    CyneNix.G3TVertex_setAll__SWIG_0(swigCPtr, SWIGTYPE_p_Numeric.getCPtr(xx), SWIGTYPE_p_Numeric.getCPtr(yy), bound, (int)type);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setAll(SWIGTYPE_p_Numeric xx, SWIGTYPE_p_Numeric yy, bool bound) {
    CyneNix.G3TVertex_setAll__SWIG_1(swigCPtr, SWIGTYPE_p_Numeric.getCPtr(xx), SWIGTYPE_p_Numeric.getCPtr(yy), bound);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setAll(SWIGTYPE_p_Numeric xx, SWIGTYPE_p_Numeric yy) {
    CyneNix.G3TVertex_setAll__SWIG_2(swigCPtr, SWIGTYPE_p_Numeric.getCPtr(xx), SWIGTYPE_p_Numeric.getCPtr(yy));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void print() {
    CyneNix.G3TVertex_print(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/*************/
/** METHODS **/
/*************/
  public bool IsEqual(G3TVertex v) {
    // A null v is sent as a zero pointer (see getCPtr).
    bool ret = CyneNix.G3TVertex_IsEqual(swigCPtr, G3TVertex.getCPtr(v));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(G3TVertex v) {
    bool ret = CyneNix.G3TVertex_IsNotEqual(swigCPtr, G3TVertex.getCPtr(v));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool lessAxis(G3TVertex v, int axis) {
    // axis goes through unchanged; this overload adds nothing to it.
    bool ret = CyneNix.G3TVertex_lessAxis__SWIG_0(swigCPtr, G3TVertex.getCPtr(v), axis);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool lessAxis(G3TVertex v) {
    // Same comparison with no axis argument, through a separate native entry point.
    bool ret = CyneNix.G3TVertex_lessAxis__SWIG_1(swigCPtr, G3TVertex.getCPtr(v));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Assign(G3TVertex v) {
    // Writes into the existing native vertex in place; no new wrapper is created.
    CyneNix.G3TVertex_Assign(swigCPtr, G3TVertex.getCPtr(v));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Vertices compare method
  /// </summary>
  public static bool lessXY(G3TVertex v1, G3TVertex v2) {
    // Static two-vertex predicate that can serve as an ordering test between vertices.
    bool ret = CyneNix.G3TVertex_lessXY(G3TVertex.getCPtr(v1), G3TVertex.getCPtr(v2));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vertices compare method
  /// </summary>
  public static bool lessYX(G3TVertex v1, G3TVertex v2) {
    bool ret = CyneNix.G3TVertex_lessYX(G3TVertex.getCPtr(v1), G3TVertex.getCPtr(v2));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned numeric wrapper rather than a double, so the caller should dispose it.
  /// </summary>
  public static SWIGTYPE_p_Numeric CCW(G3TVertex a, G3TVertex b, G3TVertex c) {
    SWIGTYPE_p_Numeric ret = new SWIGTYPE_p_Numeric(CyneNix.G3TVertex_CCW(G3TVertex.getCPtr(a), G3TVertex.getCPtr(b), G3TVertex.getCPtr(c)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Numeric InCircle(G3TVertex a, G3TVertex b, G3TVertex c, G3TVertex d) {
    SWIGTYPE_p_Numeric ret = new SWIGTYPE_p_Numeric(CyneNix.G3TVertex_InCircle(G3TVertex.getCPtr(a), G3TVertex.getCPtr(b), G3TVertex.getCPtr(c), G3TVertex.getCPtr(d)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void FindCircumcenter(G3TVertex torg, G3TVertex tdest, G3TVertex tapex, G3TVertex circumcenter, SWIGTYPE_p_Numeric xi, SWIGTYPE_p_Numeric eta, SWIGTYPE_p_Numeric minedge) {
    // Returns void, so any result has to come back through the objects passed in, such as
    // circumcenter, xi, eta or minedge.
    CyneNix.G3TVertex_FindCircumcenter__SWIG_0(G3TVertex.getCPtr(torg), G3TVertex.getCPtr(tdest), G3TVertex.getCPtr(tapex), G3TVertex.getCPtr(circumcenter), SWIGTYPE_p_Numeric.getCPtr(xi), SWIGTYPE_p_Numeric.getCPtr(eta), SWIGTYPE_p_Numeric.getCPtr(minedge));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static void FindCircumcenter(G3TVertex torg, G3TVertex tdest, G3TVertex tapex, G3TVertex circumcenter, SWIGTYPE_p_Numeric xi, SWIGTYPE_p_Numeric eta) {
    CyneNix.G3TVertex_FindCircumcenter__SWIG_1(G3TVertex.getCPtr(torg), G3TVertex.getCPtr(tdest), G3TVertex.getCPtr(tapex), G3TVertex.getCPtr(circumcenter), SWIGTYPE_p_Numeric.getCPtr(xi), SWIGTYPE_p_Numeric.getCPtr(eta));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static void FindCircumcenter(G3TVertex torg, G3TVertex tdest, G3TVertex tapex, G3TVertex circumcenter, SWIGTYPE_p_Numeric xi) {
    CyneNix.G3TVertex_FindCircumcenter__SWIG_2(G3TVertex.getCPtr(torg), G3TVertex.getCPtr(tdest), G3TVertex.getCPtr(tapex), G3TVertex.getCPtr(circumcenter), SWIGTYPE_p_Numeric.getCPtr(xi));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static void FindCircumcenter(G3TVertex torg, G3TVertex tdest, G3TVertex tapex, G3TVertex circumcenter) {
    // This overload and the shorter ones leave out trailing arguments and call separate native
    // entry points.
    CyneNix.G3TVertex_FindCircumcenter__SWIG_3(G3TVertex.getCPtr(torg), G3TVertex.getCPtr(tdest), G3TVertex.getCPtr(tapex), G3TVertex.getCPtr(circumcenter));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static void FindCircumcenter(G3TVertex torg, G3TVertex tdest, G3TVertex tapex) {
    // Only the three triangle corners are passed, so this form has no managed object to hand a
    // circumcenter back through.
    CyneNix.G3TVertex_FindCircumcenter__SWIG_4(G3TVertex.getCPtr(torg), G3TVertex.getCPtr(tdest), G3TVertex.getCPtr(tapex));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static bool InSegment(G3TVertex a, G3TVertex org, G3TVertex dest) {
    // All three vertices are passed by handle; a null one becomes a zero pointer.
    bool ret = CyneNix.G3TVertex_InSegment(G3TVertex.getCPtr(a), G3TVertex.getCPtr(org), G3TVertex.getCPtr(dest));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
