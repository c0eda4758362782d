/*
 * Wraps native facet-modeler objects (global geometry settings, faces with their edge loops, and a
 * face iterator) as disposable C# classes. Each class holds a HandleRef to a native object and a
 * flag saying whether the wrapper owns it. Every member forwards to a CyneNix entry point and then
 * rethrows any exception the native side left pending, so native errors surface as C# exceptions
 * straight after the call. Objects made with a public constructor own their native object and
 * delete it in Dispose or the finalizer. Objects handed back by getters are wrapped without
 * ownership, so disposing them frees nothing.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;

/// <summary>
/// Instances hold a native object, but every member apart from the constructors and Dispose is
/// static and works on native globals rather than on this instance.
/// </summary>
public class FMGeGbl : IDisposable {
  /// <summary>
  /// Native pointer for this wrapper. HandleRef keeps the wrapper reachable while a native call
  /// that received it is running, so the finalizer cannot delete the object mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper created the native object and must delete it. Dispose sets it
  /// false once deletion starts.
  /// </summary>
  protected bool swigCMemOwn;
    /// <summary>
    /// Per-instance lock so that Dispose and the finalizer cannot both delete the same native
    /// object.
    /// </summary>
    private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer. Pass true only if this wrapper is to delete it; getters in
  /// this file pass false.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public FMGeGbl(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null to any member sends a null pointer to
  /// the native side.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(FMGeGbl obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~FMGeGbl() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when the pointer is non-zero and owned, then zeroes the pointer
  /// in either case. A second call finds a zero handle and does nothing beyond suppressing
  /// finalization.
  /// </summary>
  public virtual void Dispose() {
        if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
                lock (locker) {
                    // Checked again inside the lock because another thread may have deleted the
                    // object after the unlocked test.
                    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                        // Cleared before the delete call, so a thread that waited on the lock
                        // finds the flag false and skips the delete.
                        swigCMemOwn = false;
                        CyneNix.delete_FMGeGbl(swigCPtr);
                    }
                }
                swigCMemOwn = false;
            }
        // A non-owning wrapper also ends with a zero handle, so later calls through it pass a null
        // pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
    // After this, the finalizer will not run Dispose a second time.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Process-wide deviation settings read through a native global; a zero pointer from the native
  /// side gives null.
  /// </summary>
  public static DeviationParams gDefDev {
    get {
      IntPtr cPtr = CyneNix.FMGeGbl_gDefDev_get();
      // Not owned: disposing the returned object leaves the global in place.
      DeviationParams ret = (cPtr == IntPtr.Zero) ? null : new DeviationParams(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      // Only the pointer of value is handed over; this class keeps no reference to the C# object.
      CyneNix.FMGeGbl_gDefDev_set(DeviationParams.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Process-wide tolerance global, with the same non-owning read and pointer-passing write as
  /// gDefDev.
  /// </summary>
  public static OdGeTol gTol {
    get {
      IntPtr cPtr = CyneNix.FMGeGbl_gTol_get();
      OdGeTol ret = (cPtr == IntPtr.Zero) ? null : new OdGeTol(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      CyneNix.FMGeGbl_gTol_set(OdGeTol.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Returns the native count as an unsigned 16-bit value; a null devDeviation is sent as a zero
  /// pointer.
  /// </summary>
  public static ushort GetSegmentCount(double dAngle, double dRadius, DeviationParams devDeviation) {
    ushort ret = CyneNix.FMGeGbl_GetSegmentCount(dAngle, dRadius, DeviationParams.getCPtr(devDeviation));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static FaceOrientation PlaneOrientation(OdGeVector3d normal) {
    // The native result comes back as an integer and is cast to FaceOrientation without a range
    // check.
    FaceOrientation ret = (FaceOrientation)CyneNix.FMGeGbl_PlaneOrientation(OdGeVector3d.getCPtr(normal));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static FaceOrientation GetReversedOrientation(FaceOrientation eOri) {
    // The enum goes to the native side as its integer value and the result is cast back.
    FaceOrientation ret = (FaceOrientation)CyneNix.FMGeGbl_GetReversedOrientation((int)eOri);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native object is created first by the chained constructor, then the pending check runs. If
  /// it throws, the wrapper has already been built with whatever pointer was returned.
  /// </summary>
  public FMGeGbl() : this(CyneNix.new_FMGeGbl(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Wrapper for a native face: a linked item with edge loops, plane, orientation, surface and
/// colour. Faces, edges and loops returned by its methods are fresh non-owning wrappers on each
/// call, so two calls for the same native face yield distinct C# objects that are not
/// reference-equal.
/// </summary>
public class Face : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
    private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public Face(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Face obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Face() {
    Dispose();
  }

  public virtual void Dispose() {
        if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
                lock (locker) {
                    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_Face(swigCPtr);
                    }
                }
                swigCMemOwn = false;
            }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Creates and owns a new native face, which is deleted when this wrapper is disposed or
  /// finalized.
  /// </summary>
  public Face() : this(CyneNix.new_Face(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wrapper for a native edge-loop record of a face. Its members are forwarded to the native
  /// fields, with no state kept on the C# side.
  /// </summary>
  public class EdgeLoop : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    private object locker = new object();

    [EditorBrowsable(EditorBrowsableState.Never)]
    public EdgeLoop(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(EdgeLoop obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~EdgeLoop() {
      Dispose();
    }

    public virtual void Dispose() {
          if (swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                  lock (locker) {
                      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                          swigCMemOwn = false;
                          CyneNix.delete_Face_EdgeLoop(swigCPtr);
                      }
                  }
                  swigCMemOwn = false;
              }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
      GC.SuppressFinalize(this);
    }

    public EdgeLoop() : this(CyneNix.new_Face_EdgeLoop(), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The getter wraps the stored face pointer without ownership and returns null for a zero
    /// pointer.
    /// </summary>
    public Face m_pFace {
      set {
        // Writes only the native pointer. The wrapper passed in is not retained, so its own
        // ownership flag alone decides when that face is deleted.
        CyneNix.Face_EdgeLoop_m_pFace_set(swigCPtr, Face.getCPtr(value));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = CyneNix.Face_EdgeLoop_m_pFace_get(swigCPtr);
        Face ret = (cPtr == IntPtr.Zero) ? null : new Face(cPtr, false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Edge pointer stored in the loop; read and written in the same non-owning way as m_pFace.
    /// </summary>
    public Edge m_pFirstEdge {
      set {
        CyneNix.Face_EdgeLoop_m_pFirstEdge_set(swigCPtr, Edge.getCPtr(value));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = CyneNix.Face_EdgeLoop_m_pFirstEdge_get(swigCPtr);
        Edge ret = (cPtr == IntPtr.Zero) ? null : new Edge(cPtr, false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Link to another loop record, kept natively; setting null stores a zero pointer.
    /// </summary>
    public EdgeLoop m_pNextLoop {
      set {
        CyneNix.Face_EdgeLoop_m_pNextLoop_set(swigCPtr, EdgeLoop.getCPtr(value));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = CyneNix.Face_EdgeLoop_m_pNextLoop_get(swigCPtr);
        EdgeLoop ret = (cPtr == IntPtr.Zero) ? null : new EdgeLoop(cPtr, false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Forwards to the native zero routine on this loop record; nothing on the C# side is reset.
    /// </summary>
    public void zero() {
      CyneNix.Face_EdgeLoop_zero(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Returns null when the native link is zero, which callers can use to detect the end of a chain.
  /// </summary>
  public Face next() {
    IntPtr cPtr = CyneNix.Face_next(swigCPtr);
    Face ret = (cPtr == IntPtr.Zero) ? null : new Face(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passing null stores a zero pointer as the link.
  /// </summary>
  public void setNext(Face pNext) {
    CyneNix.Face_setNext(swigCPtr, Face.getCPtr(pNext));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Face prev() {
    IntPtr cPtr = CyneNix.Face_prev(swigCPtr);
    Face ret = (cPtr == IntPtr.Zero) ? null : new Face(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setPrev(Face pPrev) {
    CyneNix.Face_setPrev(swigCPtr, Face.getCPtr(pPrev));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the two face pointers are sent; any relinking of neighbours is done on the native side.
  /// </summary>
  public void addNext(Face pNext) {
    CyneNix.Face_addNext(swigCPtr, Face.getCPtr(pNext));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sends both links in one native call; either may be null, which is sent as a zero pointer.
  /// </summary>
  public void set(Face pPrev, Face pNext) {
    CyneNix.Face_set(swigCPtr, Face.getCPtr(pPrev), Face.getCPtr(pNext));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes only the native pointer of eloop; this face keeps no reference to the C# wrapper.
  /// </summary>
  public void setEdgeLoop(Face.EdgeLoop eloop) {
    CyneNix.Face_setEdgeLoop(swigCPtr, Face.EdgeLoop.getCPtr(eloop));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// nLoop is passed unchanged to the native side; a zero result is returned as null.
  /// </summary>
  public Face.EdgeLoop loop(uint nLoop) {
    IntPtr cPtr = CyneNix.Face_loop(swigCPtr, nLoop);
    Face.EdgeLoop ret = (cPtr == IntPtr.Zero) ? null : new Face.EdgeLoop(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped without ownership and with no zero check, so a zero pointer yields a non-null wrapper
  /// holding a null handle.
  /// </summary>
  public OdGePlane plane() {
    OdGePlane ret = new OdGePlane(CyneNix.Face_plane(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdGeVector3d normal() {
    // Unlike plane(), the result is owned and deleted when the returned vector is disposed.
    OdGeVector3d ret = new OdGeVector3d(CyneNix.Face_normal(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isConvex() {
    bool ret = CyneNix.Face_isConvex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool hasHoles() {
    bool ret = CyneNix.Face_hasHoles(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint loopCount() {
    uint ret = CyneNix.Face_loopCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setLoopCount(uint n) {
    CyneNix.Face_setLoopCount(swigCPtr, n);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overload with an index and the one without call separate native entry points; the choice
  /// of loop when none is given is made on the native side.
  /// </summary>
  public uint loopEdgeCount(uint iLoopIndex) {
    uint ret = CyneNix.Face_loopEdgeCount__SWIG_0(swigCPtr, iLoopIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint loopEdgeCount() {
    uint ret = CyneNix.Face_loopEdgeCount__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native side gives no edge for nLoop.
  /// </summary>
  public Edge edge(uint nLoop) {
    IntPtr cPtr = CyneNix.Face_edge__SWIG_0(swigCPtr, nLoop);
    Edge ret = (cPtr == IntPtr.Zero) ? null : new Edge(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Edge edge() {
    IntPtr cPtr = CyneNix.Face_edge__SWIG_1(swigCPtr);
    Edge ret = (cPtr == IntPtr.Zero) ? null : new Edge(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned edge is a non-owning wrapper, or null if the native call returned zero.
  /// </summary>
  public Edge addEdge(uint nLoop, Vertex pVertex, bool bInverseOrder) {
    IntPtr cPtr = CyneNix.Face_addEdge__SWIG_0(swigCPtr, nLoop, Vertex.getCPtr(pVertex), bInverseOrder);
    Edge ret = (cPtr == IntPtr.Zero) ? null : new Edge(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point with no bInverseOrder argument.
  /// </summary>
  public Edge addEdge(uint nLoop, Vertex pVertex) {
    IntPtr cPtr = CyneNix.Face_addEdge__SWIG_1(swigCPtr, nLoop, Vertex.getCPtr(pVertex));
    Edge ret = (cPtr == IntPtr.Zero) ? null : new Edge(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native loop index as unsigned; the value used when pEdge is not found is decided
  /// natively.
  /// </summary>
  public uint findLoop(Edge pEdge) {
    uint ret = CyneNix.Face_findLoop(swigCPtr, Edge.getCPtr(pEdge));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double area() {
    double ret = CyneNix.Face_area(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void deletePlane() {
    CyneNix.Face_deletePlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void clearVertexTags() {
    CyneNix.Face_clearVertexTags(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void clearEdgeTags() {
    CyneNix.Face_clearEdgeTags(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void negate() {
    CyneNix.Face_negate(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// rResult is passed by pointer so the native call can fill the caller's Profile3D; pPlane may be
  /// null.
  /// </summary>
  public void profile(Profile3D rResult, OdGePlane pPlane, bool bIncludeHoles) {
    CyneNix.Face_profile__SWIG_0(swigCPtr, Profile3D.getCPtr(rResult), OdGePlane.getCPtr(pPlane), bIncludeHoles);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void profile(Profile3D rResult, OdGePlane pPlane) {
    CyneNix.Face_profile__SWIG_1(swigCPtr, Profile3D.getCPtr(rResult), OdGePlane.getCPtr(pPlane));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Shortest overload: only the result object is sent, and plane and hole handling are left to the
  /// native side.
  /// </summary>
  public void profile(Profile3D rResult) {
    CyneNix.Face_profile__SWIG_2(swigCPtr, Profile3D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each shorter overload below calls its own native entry point rather than this one with fixed
  /// arguments.
  /// </summary>
  public void projection(OdGePlane plane, Profile2D result, bool bIncludeHoles, SWIGTYPE_p_OdArrayT_FacetModeler__Edge_const_p_t pSourceEdges) {
    CyneNix.Face_projection__SWIG_0(swigCPtr, OdGePlane.getCPtr(plane), Profile2D.getCPtr(result), bIncludeHoles, SWIGTYPE_p_OdArrayT_FacetModeler__Edge_const_p_t.getCPtr(pSourceEdges));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void projection(OdGePlane plane, Profile2D result, bool bIncludeHoles) {
    CyneNix.Face_projection__SWIG_1(swigCPtr, OdGePlane.getCPtr(plane), Profile2D.getCPtr(result), bIncludeHoles);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void projection(OdGePlane plane, Profile2D result) {
    CyneNix.Face_projection__SWIG_2(swigCPtr, OdGePlane.getCPtr(plane), Profile2D.getCPtr(result));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_FaceOrientation orientation() {
    // Returned as an owned opaque wrapper, so disposing it deletes the native value.
    SWIGTYPE_p_FaceOrientation ret = new SWIGTYPE_p_FaceOrientation(CyneNix.Face_orientation(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setOrientation(SWIGTYPE_p_FaceOrientation eOrientation) {
    CyneNix.Face_setOrientation(swigCPtr, SWIGTYPE_p_FaceOrientation.getCPtr(eOrientation));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// gLine and pptResult go as pointers to the caller's objects; pbCoplanar is passed as a plain
  /// value.
  /// </summary>
  public bool intersectLine(OdGeLinearEnt3d gLine, OdGePoint3d pptResult, bool pbCoplanar) {
    bool ret = CyneNix.Face_intersectLine__SWIG_0(swigCPtr, OdGeLinearEnt3d.getCPtr(gLine), OdGePoint3d.getCPtr(pptResult), pbCoplanar);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool intersectLine(OdGeLinearEnt3d gLine, OdGePoint3d pptResult) {
    bool ret = CyneNix.Face_intersectLine__SWIG_1(swigCPtr, OdGeLinearEnt3d.getCPtr(gLine), OdGePoint3d.getCPtr(pptResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool intersectLine(OdGeLinearEnt3d gLine) {
    bool ret = CyneNix.Face_intersectLine__SWIG_2(swigCPtr, OdGeLinearEnt3d.getCPtr(gLine));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the face has no native surface pointer.
  /// </summary>
  public Surface surface() {
    IntPtr cPtr = CyneNix.Face_surface(swigCPtr);
    Surface ret = (cPtr == IntPtr.Zero) ? null : new Surface(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setSurface(Surface surface) {
    CyneNix.Face_setSurface(swigCPtr, Surface.getCPtr(surface));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The colour is an unsigned 32-bit value forwarded unchanged in both directions.
  /// </summary>
  public uint color() {
    uint ret = CyneNix.Face_color(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setColor(uint color) {
    CyneNix.Face_setColor(swigCPtr, color);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Iterator over the faces of a native body. It keeps no position on the C# side; done, next and
/// get all act on one native iterator through the same handle.
/// </summary>
public class FaceIterator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
    private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public FaceIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(FaceIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FaceIterator() {
    Dispose();
  }

  public virtual void Dispose() {
        if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
                lock (locker) {
                    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_FaceIterator(swigCPtr);
                    }
                }
                swigCMemOwn = false;
            }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Owns the native iterator it creates; the body is passed only by pointer and is not owned.
  /// </summary>
  public FaceIterator(SWIGTYPE_p_FacetModeler__Body pBody) : this(CyneNix.new_FaceIterator(SWIGTYPE_p_FacetModeler__Body.getCPtr(pBody)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool done() {
    bool ret = CyneNix.FaceIterator_done(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so the caller must test done() separately after each step.
  /// </summary>
  public void next() {
    CyneNix.FaceIterator_next(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new non-owning Face wrapper, or null for a zero pointer.
  /// </summary>
  public Face get() {
    IntPtr cPtr = CyneNix.FaceIterator_get(swigCPtr);
    Face ret = (cPtr == IntPtr.Zero) ? null : new Face(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
