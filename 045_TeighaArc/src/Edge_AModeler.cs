/*
 * Wraps a native modeler edge record that holds a vertex index, a curve, a colour and flags. It
 * can be streamed through an `OdStreamBuf`. All three public constructors create a native record
 * that this wrapper owns. Every method and property reads or writes the native record directly and
 * rethrows any exception the native side left pending. No value is cached on the managed side, so
 * every property access crosses into native code.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class Edge_AModeler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Used by `Dispose` to ensure that an owned native record is deleted at most once.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Edge_AModeler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Edge_AModeler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Edge_AModeler() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      // An unowned wrapper, created through the pointer constructor with ownership false, never
      // deletes the native record. It only clears its handle.
      if (swigCMemOwn) {
       lock (locker)
       {
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_Edge_AModeler(swigCPtr);
        }
       }
       swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Each of the three constructors picks a different native overload. Here no vertex or flags are
  /// given.
  /// </summary>
  public Edge_AModeler() : this(CyneNix.new_Edge_AModeler__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// `uVert` and `uFlags` reach the native constructor unchanged; there is no range check on the
  /// managed side.
  /// </summary>
  public Edge_AModeler(uint uVert, uint uFlags) : this(CyneNix.new_Edge_AModeler__SWIG_1(uVert, uFlags), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Supplies only the vertex, leaving the flags to the native overload.
  /// </summary>
  public Edge_AModeler(uint uVert) : this(CyneNix.new_Edge_AModeler__SWIG_2(uVert), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Read(OdStreamBuf pBuffer) {
    // A null `pBuffer` is passed as a zero pointer, because `getCPtr` maps null that way.
    CyneNix.Edge_AModeler_Read(swigCPtr, OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Write(OdStreamBuf pBuffer) {
    // Writes through the same stream wrapper type that `Read` uses.
    CyneNix.Edge_AModeler_Write(swigCPtr, OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetColor() {
    // Reads through its own native call, which is separate from the `iColor` property accessors.
    uint ret = CyneNix.Edge_AModeler_GetColor(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetColor(uint uColor) {
    // `uColor` is forwarded unchanged, and nothing is returned.
    CyneNix.Edge_AModeler_SetColor(swigCPtr, uColor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each get or set goes straight to the native field accessor, so a value written here is visible
  /// at once to native code that reads the record.
  /// </summary>
  public uint iFlags {
    get {
      uint ret = CyneNix.Edge_AModeler_iFlags_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      CyneNix.Edge_AModeler_iFlags_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// The value is stored exactly as given; nothing on the managed side checks it against a vertex
  /// count.
  /// </summary>
  public uint iVertexIndex {
    get {
      uint ret = CyneNix.Edge_AModeler_iVertexIndex_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      CyneNix.Edge_AModeler_iVertexIndex_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Like the other fields, this is read and written through paired native getter and setter calls.
  /// </summary>
  public uint iCurve {
    get {
      uint ret = CyneNix.Edge_AModeler_iCurve_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      CyneNix.Edge_AModeler_iCurve_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Accessed through its own native field accessors, which are separate calls from `GetColor` and
  /// `SetColor`.
  /// </summary>
  public uint iColor {
    get {
      uint ret = CyneNix.Edge_AModeler_iColor_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      CyneNix.Edge_AModeler_iColor_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
  }
}

}
