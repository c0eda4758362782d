/*
 * Wraps a native mesh of vertices, segments and triangles. The list and hull properties return
 * non-owning wrappers, or null for a zero pointer, and the scalar properties pass values straight
 * through. newVertex, newSegment and newTriangle create elements through native overloads and
 * return non-owning wrappers; the delete methods remove elements. GetVertices, GetSegments and
 * GetTriangles work on caller-supplied native vectors. G3THoleMaker and G3TLocator are constructed
 * from this object's handle. Every call rethrows an exception left pending by CyneNix.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class G3TMesh : IDisposable {
  /// <summary>
  /// Native mesh pointer, which getCPtr also hands to G3THoleMaker and G3TLocator.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native mesh. The parameterless constructor sets it;
  /// otherwise the caller supplies it.
  /// </summary>
  protected bool swigCMemOwn;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public G3TMesh(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(G3TMesh obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~G3TMesh() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn)
      {
        lock(locker)
        {
          // The re-check under the lock lets only the first of several concurrent callers delete.
          // The flag is cleared first, so delete_G3TMesh runs at most once per pointer.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_G3TMesh(swigCPtr);
          }
        }
      }
      swigCMemOwn = false;
      // With a zero handle, any later Dispose skips straight to SuppressFinalize.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The getter wraps the returned pointer with ownership false and builds a new wrapper on every
  /// read, so two reads give different C# objects. Compare getCPtr handles, not references. A zero
  /// pointer comes back as null.
  /// </summary>
  public SWIGTYPE_p_std__listT_G3TVertex_t vertices {
    set {
      // The setter forwards the value's handle, and a null value is sent as a zero pointer.
      CyneNix.G3TMesh_vertices_set(swigCPtr, SWIGTYPE_p_std__listT_G3TVertex_t.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.G3TMesh_vertices_get(swigCPtr);
      SWIGTYPE_p_std__listT_G3TVertex_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__listT_G3TVertex_t(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Non-owning, with a new wrapper on every read, the same as vertices.
  /// </summary>
  public SWIGTYPE_p_std__listT_G3TSegment_t segments {
    set {
      CyneNix.G3TMesh_segments_set(swigCPtr, SWIGTYPE_p_std__listT_G3TSegment_t.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.G3TMesh_segments_get(swigCPtr);
      SWIGTYPE_p_std__listT_G3TSegment_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__listT_G3TSegment_t(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same non-owning, new-wrapper-per-read behaviour as vertices and segments.
  /// </summary>
  public SWIGTYPE_p_std__listT_G3TTriangle_t triangles {
    set {
      CyneNix.G3TMesh_triangles_set(swigCPtr, SWIGTYPE_p_std__listT_G3TTriangle_t.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.G3TMesh_triangles_get(swigCPtr);
      SWIGTYPE_p_std__listT_G3TTriangle_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__listT_G3TTriangle_t(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Returns a non-owning G3TTriangle, or null when the native field holds a zero pointer.
  /// Assigning null stores a zero handle.
  /// </summary>
  public G3TTriangle hulltri {
    set {
      CyneNix.G3TMesh_hulltri_set(swigCPtr, G3TTriangle.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.G3TMesh_hulltri_get(swigCPtr);
      G3TTriangle ret = (cPtr == IntPtr.Zero) ? null : new G3TTriangle(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public G3TSegment hullseg {
    set {
      CyneNix.G3TMesh_hullseg_set(swigCPtr, G3TSegment.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.G3TMesh_hullseg_get(swigCPtr);
      G3TSegment ret = (cPtr == IntPtr.Zero) ? null : new G3TSegment(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Plain int pass-through with no range check on this side, so negative values reach native code
  /// unchanged.
  /// </summary>
  public int hullsize {
    set {
      CyneNix.G3TMesh_hullsize_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = CyneNix.G3TMesh_hullsize_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same unchecked int pass-through as hullsize.
  /// </summary>
  public int steinerleft {
    set {
      CyneNix.G3TMesh_steinerleft_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = CyneNix.G3TMesh_steinerleft_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool bCanAddPoints {
    set {
      CyneNix.G3TMesh_bCanAddPoints_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = CyneNix.G3TMesh_bCanAddPoints_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This is the only constructor here that sets ownership to true. A wrapper made with the IntPtr
  /// constructor owns the mesh only if the caller says so.
  /// </summary>
  public G3TMesh() : this(CyneNix.new_G3TMesh(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each overload calls its own native entry point, and none fills in managed defaults. The result
  /// wrapper does not own the vertex, and a zero pointer returns null.
  /// </summary>
  public virtual G3TVertex newVertex(SWIGTYPE_p_Numeric x, SWIGTYPE_p_Numeric y) {
    IntPtr cPtr = CyneNix.G3TMesh_newVertex__SWIG_0(swigCPtr, SWIGTYPE_p_Numeric.getCPtr(x), SWIGTYPE_p_Numeric.getCPtr(y));
    G3TVertex ret = (cPtr == IntPtr.Zero) ? null : new G3TVertex(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual G3TVertex newVertex(SWIGTYPE_p_Numeric x) {
    IntPtr cPtr = CyneNix.G3TMesh_newVertex__SWIG_1(swigCPtr, SWIGTYPE_p_Numeric.getCPtr(x));
    G3TVertex ret = (cPtr == IntPtr.Zero) ? null : new G3TVertex(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual G3TVertex newVertex() {
    IntPtr cPtr = CyneNix.G3TMesh_newVertex__SWIG_2(swigCPtr);
    G3TVertex ret = (cPtr == IntPtr.Zero) ? null : new G3TVertex(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Segments follow the same pattern: a null org or dest is passed as a zero handle, and the
  /// non-owning result is null for a zero pointer.
  /// </summary>
  public virtual G3TSegment newSegment(G3TVertex org, G3TVertex dest) {
    IntPtr cPtr = CyneNix.G3TMesh_newSegment__SWIG_0(swigCPtr, G3TVertex.getCPtr(org), G3TVertex.getCPtr(dest));
    G3TSegment ret = (cPtr == IntPtr.Zero) ? null : new G3TSegment(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual G3TSegment newSegment(G3TVertex org) {
    IntPtr cPtr = CyneNix.G3TMesh_newSegment__SWIG_1(swigCPtr, G3TVertex.getCPtr(org));
    G3TSegment ret = (cPtr == IntPtr.Zero) ? null : new G3TSegment(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual G3TSegment newSegment() {
    IntPtr cPtr = CyneNix.G3TMesh_newSegment__SWIG_2(swigCPtr);
    G3TSegment ret = (cPtr == IntPtr.Zero) ? null : new G3TSegment(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three, two, one or no vertices select four separate native overloads. The returned triangle
  /// wrapper is non-owning.
  /// </summary>
  public virtual G3TTriangle newTriangle(G3TVertex org, G3TVertex dest, G3TVertex apex) {
    IntPtr cPtr = CyneNix.G3TMesh_newTriangle__SWIG_0(swigCPtr, G3TVertex.getCPtr(org), G3TVertex.getCPtr(dest), G3TVertex.getCPtr(apex));
    G3TTriangle ret = (cPtr == IntPtr.Zero) ? null : new G3TTriangle(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual G3TTriangle newTriangle(G3TVertex org, G3TVertex dest) {
    IntPtr cPtr = CyneNix.G3TMesh_newTriangle__SWIG_1(swigCPtr, G3TVertex.getCPtr(org), G3TVertex.getCPtr(dest));
    G3TTriangle ret = (cPtr == IntPtr.Zero) ? null : new G3TTriangle(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual G3TTriangle newTriangle(G3TVertex org) {
    IntPtr cPtr = CyneNix.G3TMesh_newTriangle__SWIG_2(swigCPtr, G3TVertex.getCPtr(org));
    G3TTriangle ret = (cPtr == IntPtr.Zero) ? null : new G3TTriangle(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual G3TTriangle newTriangle() {
    IntPtr cPtr = CyneNix.G3TMesh_newTriangle__SWIG_3(swigCPtr);
    G3TTriangle ret = (cPtr == IntPtr.Zero) ? null : new G3TTriangle(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nothing here clears or disposes the G3TVertex wrapper that is passed in; the same holds for
  /// deleteSegment and deleteTriangle.
  /// </summary>
  public virtual void deleteVertex(G3TVertex pVertex) {
    CyneNix.G3TMesh_deleteVertex(swigCPtr, G3TVertex.getCPtr(pVertex));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void deleteSegment(G3TSegment pSegment) {
    CyneNix.G3TMesh_deleteSegment(swigCPtr, G3TSegment.getCPtr(pSegment));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void deleteTriangle(G3TTriangle pTriangle) {
    CyneNix.G3TMesh_deleteTriangle(swigCPtr, G3TTriangle.getCPtr(pTriangle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the caller's native vector handle and returns the native bool result. Nothing is copied
  /// into managed memory here.
  /// </summary>
  public virtual bool GetVertices(SWIGTYPE_p_std__vectorT_G3TVertex_p_t rVertexArray) {
    bool ret = CyneNix.G3TMesh_GetVertices(swigCPtr, SWIGTYPE_p_std__vectorT_G3TVertex_p_t.getCPtr(rVertexArray));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool GetSegments(SWIGTYPE_p_std__vectorT_G3TSegment_p_t rSegmentArray) {
    bool ret = CyneNix.G3TMesh_GetSegments(swigCPtr, SWIGTYPE_p_std__vectorT_G3TSegment_p_t.getCPtr(rSegmentArray));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool GetTriangles(SWIGTYPE_p_std__vectorT_G3TTriangle_p_t rTriangleArray) {
    bool ret = CyneNix.G3TMesh_GetTriangles(swigCPtr, SWIGTYPE_p_std__vectorT_G3TTriangle_p_t.getCPtr(rTriangleArray));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// debugLevel, option and quiet only query native state and change nothing on this side.
  /// </summary>
  public virtual int debugLevel() {
    int ret = CyneNix.G3TMesh_debugLevel(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// what is a plain int, so a BasicOptions value has to be cast; for example,
  /// (int)BasicOptions.CAN_SPLIT_SUBSEGMENTS is 2.
  /// </summary>
  public virtual bool option(int what) {
    bool ret = CyneNix.G3TMesh_option(swigCPtr, what);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool quiet() {
    bool ret = CyneNix.G3TMesh_quiet(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members take the implicit values 0 to 4 in declaration order, so CONSTRAINED_SEGMENTS is 0 and
  /// CONVEX_TRIANGULATION is 4.
  /// </summary>
  public enum BasicOptions {
    CONSTRAINED_SEGMENTS,
    CONFORMING_SEGMENTS,
    CAN_SPLIT_SUBSEGMENTS,
    CAN_SPLIT_EXTERNAL_BOUNDS,
    CONVEX_TRIANGULATION
  }

}

}
