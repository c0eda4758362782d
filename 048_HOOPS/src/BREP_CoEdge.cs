/*
 * Wraps a native co-edge that points at a native edge, sending every call through HCSMVOPINVOKE.
 * The wrapper holds the native pointer and a flag that says whether disposing it deletes the
 * native object.
 */
using System;
using System.Runtime.InteropServices;

public class BREP_CoEdge : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public BREP_CoEdge(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(BREP_CoEdge obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~BREP_CoEdge() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The flag is cleared before the delete, so a second Dispose cannot free the same native
          // object twice.
          HCSMVOPINVOKE.delete_BREP_CoEdge(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The new co-edge belongs to this wrapper, but the edge passed in stays with whoever created it.
  /// A null edge is sent as a zero pointer.
  /// </summary>
  public BREP_CoEdge(BREP_Edge edge) : this(HCSMVOPINVOKE.new_BREP_CoEdge(BREP_Edge.getCPtr(edge)), true) {
  }

  public BREP_Edge m_edge { 
    get {
      IntPtr cPtr = HCSMVOPINVOKE.BREP_CoEdge_m_edge_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new BREP_Edge(cPtr, false);
    } 
    set {
      HCSMVOPINVOKE.BREP_CoEdge_m_edge_set(swigCPtr, BREP_Edge.getCPtr(value));
    } 
  }

}
