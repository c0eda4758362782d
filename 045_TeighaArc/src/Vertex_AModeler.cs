/*
 * Wraps a small native vertex record holding a point and a byte field, which can be read from and
 * written to stream buffers. Three constructors create owning wrappers through separate CyneNix
 * entry points: empty, from a point, and from a point plus a byte tag. The pt and iUnknown
 * properties read and write the native fields directly on each access. So a change made through
 * one wrapper is seen by any other wrapper of the same native object.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class Vertex_AModeler : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for the three public constructors; Dispose deletes the native record only when this is
  /// set.
  /// </summary>
  protected bool swigCMemOwn;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Vertex_AModeler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Vertex_AModeler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Vertex_AModeler() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // Rechecked under the lock so concurrent Dispose calls delete the native record at most
          // once.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_Vertex_AModeler(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public Vertex_AModeler() : this(CyneNix.new_Vertex_AModeler__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Vertex_AModeler(OdGePoint3d point, byte tag) : this(CyneNix.new_Vertex_AModeler__SWIG_1(OdGePoint3d.getCPtr(point), tag), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Vertex_AModeler(OdGePoint3d point) : this(CyneNix.new_Vertex_AModeler__SWIG_2(OdGePoint3d.getCPtr(point)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null stream is passed as a zero handle by OdStreamBuf.getCPtr.
  /// </summary>
  public void Read(OdStreamBuf pBuffer) {
    CyneNix.Vertex_AModeler_Read(swigCPtr, OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Write(OdStreamBuf pBuffer) {
    CyneNix.Vertex_AModeler_Write(swigCPtr, OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGePoint3d pt {
    set {
      // The value's handle goes to native code for the write; this class keeps no reference to the
      // OdGePoint3d object.
      CyneNix.Vertex_AModeler_pt_set(swigCPtr, OdGePoint3d.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.Vertex_AModeler_pt_get(swigCPtr);
      // Returns null for a zero pointer; otherwise a new non-owning wrapper on each get, so
      // disposing it does not free the stored point.
      OdGePoint3d ret = (cPtr == IntPtr.Zero) ? null : new OdGePoint3d(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte iUnknown {
    set {
      // The byte goes straight to the native field with no checks on this side.
      CyneNix.Vertex_AModeler_iUnknown_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = CyneNix.Vertex_AModeler_iUnknown_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
