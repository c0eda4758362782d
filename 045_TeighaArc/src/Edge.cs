namespace Teigha.Arc {
using global::System;
using global::System.Runtime.InteropServices;

/**
 * The complete set of topological information associated with an edge
 * may not be available during all phases of the life cycle of an
 * edge. An edge is created as a raw edge. At this stage, only the
 * vertex pointer is specified. The face pointer points to the face
 * that owns the edge which is initially set to null, since the
 * edge is not yet a part of any face. The partner and loop are also
 * initially null. These pointers are set later when the topology
 * of a solid is constructed.
 * When a face is bounded by a set of closed edge-loops, each graph loop
 * will generate an Edge Loop to hold the edges. Each face may have
 * only one outer loop, which could possibly have zero edges. A face can
 * have as many inner loops as it needs, and each inner loop should have
 * at least one edge entity in it.
 */
public class Edge : IDisposable {
  /// <summary>
  /// Pointer to the native edge. Wrappers returned by next, prev, pair and nextPartner share native
  /// edges without owning them.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Owning only for edges built by the public constructors. Topology queries return non-owning
  /// wrappers, whose Dispose frees nothing.
  /// </summary>
  protected bool swigCMemOwn;
  private Object locker=new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Edge(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Edge obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Edge() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_Edge(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /**
  * Initialize an edge object by some initial value.
  */  
  public Edge() : this(CyneNix.new_Edge__SWIG_0(), true) {
    // Builds a raw edge. Per the class notes, face, partner and loop start null and are set once
    // the solid's topology is built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
  * Initialize an edge object with following topological entities:
  * <param>vertex</param>
  * <param>face</param>
  * <param>previous edge</param>
  * <param>edge partner</param>
  */  
  public Edge(SWIGTYPE_p_Vertex pVertex, SWIGTYPE_p_Face pFace, Edge pPrevEdge, Edge pPartner) : this(CyneNix.new_Edge__SWIG_1(SWIGTYPE_p_Vertex.getCPtr(pVertex), SWIGTYPE_p_Face.getCPtr(pFace), getCPtr(pPrevEdge), getCPtr(pPartner)), true) {
    // Null arguments reach the native constructor as zero pointers through getCPtr.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /*
   * Query the loop of this edge.
   * <returns>Current EdgeLoop object.</returns> 
   */ 
  public SWIGTYPE_p_Face__EdgeLoop loop() {
    IntPtr cPtr = CyneNix.Edge_loop(swigCPtr);
    // Every call builds a new non-owning wrapper, so two calls never return reference-equal
    // objects; compare getCPtr(...).Handle instead. A zero pointer, as on a raw edge, gives null.
    SWIGTYPE_p_Face__EdgeLoop ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Face__EdgeLoop(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   *
   * <returns>pointer to the face owning this edge.</returns>
   */  
  public SWIGTYPE_p_Face face() {
    IntPtr cPtr = CyneNix.Edge_face(swigCPtr);
    // Null until the edge belongs to a face.
    SWIGTYPE_p_Face ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Face(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * <returns>pointer to the head vertex of the current edge.</returns>
   */
  public SWIGTYPE_p_Vertex vertex() {
    IntPtr cPtr = CyneNix.Edge_vertex(swigCPtr);
    SWIGTYPE_p_Vertex ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Vertex(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   *
   * <returns>pointer to the end vertex of current edge.</returns>
   */ 
  public SWIGTYPE_p_Vertex endVertex() {
    IntPtr cPtr = CyneNix.Edge_endVertex(swigCPtr);
    // Head and end vertex are separate queries, and both return non-owning wrappers.
    SWIGTYPE_p_Vertex ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Vertex(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Get the position of the tail vertex.
   * <returns>position of the tail vertex</returns>
   */ 
  public Teigha.Core.OdGePoint3d startPoint() {
    // Unlike vector() and direction(), this point wrapper does not own its memory. It stays tied
    // to the native edge's lifetime.
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.Edge_startPoint(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Get the position of the end vertex
   * <returns>position of the head vertex</returns>
   */ 
  public Teigha.Core.OdGePoint3d endPoint() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.Edge_endPoint(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Compute the length between two endpoints of a straight.
   * This function implicitly assumes that the edge is straight.
   * <returns>the current straight edge's length</returns>
   */ 
  public double length() {
    // Measures the straight segment between the endpoints even when the edge is curved.
    double ret = CyneNix.Edge_length(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Compute the vector between two endpoints of a straight.
   * This function implicitly assumes that the edge is straight.
   * <returns>the current straight edge vector.</returns>
   */ 
  public Teigha.Core.OdGeVector3d vector() {
    // Owned copy, freed when the vector wrapper is disposed.
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.Edge_vector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * <returns>Get the next edge of the current edge.</returns>
   */
  public Edge next() {
    IntPtr cPtr = CyneNix.Edge_next(swigCPtr);
    // Null where no next edge is linked.
    Edge ret = (cPtr == IntPtr.Zero) ? null : new Edge(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   *
   * <returns>Get the previous edge of the current edge.</returns>
   */ 
  public Edge prev() {
    IntPtr cPtr = CyneNix.Edge_prev(swigCPtr);
    Edge ret = (cPtr == IntPtr.Zero) ? null : new Edge(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   *
   * <returns>Get the partner of the current edge.</returns>
   */ 
  public Edge pair() {
    IntPtr cPtr = CyneNix.Edge_pair(swigCPtr);
    // pair returns the partner, while nextPartner returns the partner's next edge. Both give null
    // when nothing is linked.
    Edge ret = (cPtr == IntPtr.Zero) ? null : new Edge(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   *
   * <returns>Get the partner's next edge of the current edge.</returns>
   */ 
  public Edge nextPartner() {
    IntPtr cPtr = CyneNix.Edge_nextPartner(swigCPtr);
    Edge ret = (cPtr == IntPtr.Zero) ? null : new Edge(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * verify if the specified edge is a partner of the current edge.
   * <param>pointer to an edge</param>
   * <returns>true if the specified edge is a partner of the current edge</returns>
   */ 
  public bool isPartner(Edge pEdge) {
    // A null argument is passed as a zero pointer.
    bool ret = CyneNix.Edge_isPartner(swigCPtr, getCPtr(pEdge));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   *
   * <returns>true if the current edge is manifold.</returns>
   */
  public bool isManifold() {
    bool ret = CyneNix.Edge_isManifold(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * <returns>the angle(0~2 * pi) between the current edge and its loop structure.</returns>
   */ 
  public double angleBetweenEdges() {
    // The result lies in 0 to 2π.
    double ret = CyneNix.Edge_angleBetweenEdges(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * <returns>the angle (0~2 * pi) between the current edge and its edge (partner)'s face.</returns>
   */
  public double angleBetweenFaces() {
    double ret = CyneNix.Edge_angleBetweenFaces(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * <returns>the edge's partner face normal vector in the start vertex</returns>
   */ 
  public Teigha.Core.OdGeVector3d normal() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.Edge_normal(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * <returns>vector from edge's start vertex to end vertex.</returns>
   */ 
  public Teigha.Core.OdGeVector3d direction() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.Edge_direction(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * <returns>the loop normal vector in the current position.</returns>
   */ 
  public Teigha.Core.OdGeVector3d calculateLoopNormal() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.Edge_calculateLoopNormal(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Add an edge after this edge. Namely, the specified edge is newly added
   * as the next edge of the current edge.
   */ 
  public void addNext(Edge pNext) { 
    // Adds the given edge as this edge's next one. To assign only the pointer, use setNext.
    CyneNix.Edge_addNext(swigCPtr, getCPtr(pNext));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /** 
   * Set the previous and next edge pointer of the current edge.
   */ 
  public void set(Edge pPrev, Edge pNext) { 
    // Assigns both neighbour pointers of this edge in one call, previous first and then next.
    CyneNix.Edge_set(swigCPtr, getCPtr(pPrev), getCPtr(pNext));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
   * Set the next edge pointer of the current edge.
   */ 
  public void setNext(Edge pNext) { 
    CyneNix.Edge_setNext(swigCPtr, getCPtr(pNext));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
   * Set the previous edge pointer of the current edge.
   */ 
  public void setPrev(Edge pPrev) { 
    CyneNix.Edge_setPrev(swigCPtr, getCPtr(pPrev));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
   * Set the partner edge pointer of the current edge.
   */ 
  public void setPair(Edge pPair) { 
    CyneNix.Edge_setPair(swigCPtr, getCPtr(pPair));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
   * Set the vertex pointer of the current edge.
   */
  public void setVertex(SWIGTYPE_p_Vertex pVertex) { 
    CyneNix.Edge_setVertex(swigCPtr, SWIGTYPE_p_Vertex.getCPtr(pVertex));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
  * Set the face pointer of the current edge.
  */
  public void setFace(SWIGTYPE_p_Face pFace) { 
    CyneNix.Edge_setFace(swigCPtr, SWIGTYPE_p_Face.getCPtr(pFace));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
  * Set the edge loop pointer of the current edge.
  */
  public void setLoop(SWIGTYPE_p_Face__EdgeLoop pLoop) { 
    CyneNix.Edge_setLoop(swigCPtr, SWIGTYPE_p_Face__EdgeLoop.getCPtr(pLoop));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
   * Set the partner pointer of the current edge. This method does not take the responsibility
   * of the bi-directional pointer within the object.
   */ 
  public void setPartner(Edge pPartner) { 
    // One-directional: the partner's own pointer back to this edge must be set separately, or
    // addPartner used instead.
    CyneNix.Edge_setPartner(swigCPtr, getCPtr(pPartner));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
   * Add one edge as the new partner of the current edge.  This method does take the responsibility
   * of the bi-directional pointer within the object.
   */ 
  public void addPartner(Edge pPartner) { 
    // Sets the link in both directions, unlike setPartner.
    CyneNix.Edge_addPartner(swigCPtr, getCPtr(pPartner));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
   * Remove the corresponding edge partner pointer of current edge.  This method does take the responsibility
   * of the bi-directional pointer within the object.
   */ 
  public void removePartner() { 
    // Clears the partner link on both sides.
    CyneNix.Edge_removePartner(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
   * Get edge color.
   * <returns>edge color, set as a 32-bits packed integer.</returns>
   */ 
  public uint color() {
    // The packed 32-bit value is returned unchanged.
    uint ret = CyneNix.Edge_color(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  /**
   * Sets the color of the current edge
   * <param>edge color, set as a 32-bits packed integer.</param>
   */ 
  public void setColor(uint iColor) { 
    CyneNix.Edge_setColor(swigCPtr, iColor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void zero() { 
    CyneNix.Edge_zero(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}
}
