/*
 * Wraps a native edge record that holds an edge key and two vertex values. Every property read or
 * write goes straight to the native struct, so the managed side caches nothing.
 */
using System;
using System.Runtime.InteropServices;

public class BREP_Edge : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public BREP_Edge(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass "no edge" to native functions
  /// without checking for null first.
  /// </summary>
  public static HandleRef getCPtr(BREP_Edge obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~BREP_Edge() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_BREP_Edge(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native edge and owns it, so Dispose or the finalizer deletes it.
  /// </summary>
  public BREP_Edge(int edgekey) : this(HCSMVOPINVOKE.new_BREP_Edge(edgekey), true) {
  }

  public int m_edgekey { 
    get {
      return HCSMVOPINVOKE.BREP_Edge_m_edgekey_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.BREP_Edge_m_edgekey_set(swigCPtr, value);
    } 
  }

  public int m_vertex1 { 
    get {
      return HCSMVOPINVOKE.BREP_Edge_m_vertex1_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.BREP_Edge_m_vertex1_set(swigCPtr, value);
    } 
  }

  public int m_vertex2 { 
    get {
      return HCSMVOPINVOKE.BREP_Edge_m_vertex2_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.BREP_Edge_m_vertex2_set(swigCPtr, value);
    } 
  }

}
