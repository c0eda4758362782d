/*
 * Wraps a native edge record that holds a vertex index and a visibility value. Every property read
 * and write goes straight to native memory, not to a managed copy. The public constructors create
 * and own a new native record. The pointer constructor wraps an existing one with or without
 * ownership, and Dispose deletes only what is owned.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class EdgeData : IDisposable {
  private HandleRef swigCPtr;

  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public EdgeData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(EdgeData obj) { 
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr; 
  }

  ~EdgeData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete, so a repeated Dispose cannot delete the record
        // twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_EdgeData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public EdgeData() : this(CyneNix.new_EdgeData__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public EdgeData(uint iV) : this(CyneNix.new_EdgeData__SWIG_1(iV), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public EdgeData(uint iV, OdGiVisibility eV) : this(CyneNix.new_EdgeData__SWIG_2(iV, (int)eV), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint iVertex {
    set {
      CyneNix.EdgeData_iVertex_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = CyneNix.EdgeData_iVertex_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public OdGiVisibility eVisibility {
    set {
      // The enum crosses the native boundary as an int. The getter casts it back without a range
      // check, so an int outside OdGiVisibility's named values comes back as that raw value.
      CyneNix.EdgeData_eVisibility_set(swigCPtr, (int)value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = CyneNix.EdgeData_eVisibility_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdGiVisibility)ret;
    } 
  }

}

}
