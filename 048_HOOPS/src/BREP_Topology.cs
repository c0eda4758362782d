/*
 * Wraps a native topology that keeps hashes of faces, edges and vertices plus a current face, and
 * through which faces, edges and vertices are added and looked up. Lookups and adds return
 * wrappers built with ownership off. Disposing those wrappers frees nothing unless owns_memory is
 * called on them, while the topology made by the parameterless constructor deletes its native
 * object on disposal.
 */
using System;
using System.Runtime.InteropServices;

public class BREP_Topology : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper and keeps the wrapper from being
  /// collected while a native call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public BREP_Topology(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(BREP_Topology obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~BREP_Topology() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_BREP_Topology(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The setters replace the stored hash pointer with the given wrapper's pointer, or with zero for
  /// null. This class takes no step about the hash that was there before.
  /// </summary>
  public SWIGTYPE_p_vhash_s m_FaceHash { 
    get {
      IntPtr cPtr = HCSMVOPINVOKE.BREP_Topology_m_FaceHash_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_vhash_s(cPtr, false);
    } 
    set {
      HCSMVOPINVOKE.BREP_Topology_m_FaceHash_set(swigCPtr, SWIGTYPE_p_vhash_s.getCPtr(value));
    } 
  }

  public SWIGTYPE_p_vhash_s m_EdgeHash { 
    get {
      IntPtr cPtr = HCSMVOPINVOKE.BREP_Topology_m_EdgeHash_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_vhash_s(cPtr, false);
    } 
    set {
      HCSMVOPINVOKE.BREP_Topology_m_EdgeHash_set(swigCPtr, SWIGTYPE_p_vhash_s.getCPtr(value));
    } 
  }

  public SWIGTYPE_p_vhash_s m_VertexHash { 
    get {
      IntPtr cPtr = HCSMVOPINVOKE.BREP_Topology_m_VertexHash_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_vhash_s(cPtr, false);
    } 
    set {
      HCSMVOPINVOKE.BREP_Topology_m_VertexHash_set(swigCPtr, SWIGTYPE_p_vhash_s.getCPtr(value));
    } 
  }

  /// <summary>
  /// Each read creates a fresh non-owning face wrapper, so two reads of the same face give
  /// different objects.
  /// </summary>
  public BREP_Face m_CurrentFace { 
    get {
      IntPtr cPtr = HCSMVOPINVOKE.BREP_Topology_m_CurrentFace_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new BREP_Face(cPtr, false);
    } 
    set {
      HCSMVOPINVOKE.BREP_Topology_m_CurrentFace_set(swigCPtr, BREP_Face.getCPtr(value));
    } 
  }

  public BREP_Topology() : this(HCSMVOPINVOKE.new_BREP_Topology(), true) {
  }

  public BREP_Face AddFace(int facekey) {
    IntPtr cPtr = HCSMVOPINVOKE.BREP_Topology_AddFace(swigCPtr, facekey);
    return (cPtr == IntPtr.Zero) ? null : new BREP_Face(cPtr, false);
  }

  public BREP_Face GetFace(int facekey) {
    IntPtr cPtr = HCSMVOPINVOKE.BREP_Topology_GetFace(swigCPtr, facekey);
    return (cPtr == IntPtr.Zero) ? null : new BREP_Face(cPtr, false);
  }

  /// <summary>
  /// FindEdge and AddEdge both return null when the native call yields a zero pointer. The edge id
  /// goes across as a raw pointer value and is not dereferenced here.
  /// </summary>
  public BREP_Edge FindEdge(IntPtr edgeid) {
    IntPtr cPtr = HCSMVOPINVOKE.BREP_Topology_FindEdge(swigCPtr, edgeid);
    return (cPtr == IntPtr.Zero) ? null : new BREP_Edge(cPtr, false);
  }

  public BREP_Edge AddEdge(IntPtr edgeid, int edgekey) {
    IntPtr cPtr = HCSMVOPINVOKE.BREP_Topology_AddEdge(swigCPtr, edgeid, edgekey);
    return (cPtr == IntPtr.Zero) ? null : new BREP_Edge(cPtr, false);
  }

  /// <summary>
  /// Vertices come back as plain ints, unlike faces and edges, which come back as wrappers.
  /// </summary>
  public int AddVertex(IntPtr vertexid, HPoint vpos) {
    return HCSMVOPINVOKE.BREP_Topology_AddVertex(swigCPtr, vertexid, HPoint.getCPtr(vpos));
  }

  public int FindVertex(IntPtr vertexid) {
    return HCSMVOPINVOKE.BREP_Topology_FindVertex(swigCPtr, vertexid);
  }

  public BREP_Face GetCurrentFace() {
    IntPtr cPtr = HCSMVOPINVOKE.BREP_Topology_GetCurrentFace(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new BREP_Face(cPtr, false);
  }

}
