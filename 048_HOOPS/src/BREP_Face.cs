/*
 * Wraps a native face that has an integer key and a native co-edge list. AddCoEdge sends both this
 * face's pointer and a topology's pointer to one native call and returns the edge it yields.
 */
using System;
using System.Runtime.InteropServices;

public class BREP_Face : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public BREP_Face(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(BREP_Face obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~BREP_Face() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_BREP_Face(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public BREP_Face(int facekey) : this(HCSMVOPINVOKE.new_BREP_Face(facekey), true) {
  }

  /// <summary>
  /// The returned edge wrapper does not own its native object, so disposing it deletes nothing. A
  /// zero result comes back as null.
  /// </summary>
  public BREP_Edge AddCoEdge(BREP_Topology topol, IntPtr edgeid, int edgekey) {
    IntPtr cPtr = HCSMVOPINVOKE.BREP_Face_AddCoEdge(swigCPtr, BREP_Topology.getCPtr(topol), edgeid, edgekey);
    return (cPtr == IntPtr.Zero) ? null : new BREP_Edge(cPtr, false);
  }

  /// <summary>
  /// The list is exposed only as an opaque pointer wrapper. Each get builds a new non-owning
  /// wrapper, so two reads are not reference-equal.
  /// </summary>
  public SWIGTYPE_p_vlist_s m_CoEdgeList { 
    get {
      IntPtr cPtr = HCSMVOPINVOKE.BREP_Face_m_CoEdgeList_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_vlist_s(cPtr, false);
    } 
    set {
      HCSMVOPINVOKE.BREP_Face_m_CoEdgeList_set(swigCPtr, SWIGTYPE_p_vlist_s.getCPtr(value));
    } 
  }

  public int m_facekey { 
    get {
      return HCSMVOPINVOKE.BREP_Face_m_facekey_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.BREP_Face_m_facekey_set(swigCPtr, value);
    } 
  }

}
