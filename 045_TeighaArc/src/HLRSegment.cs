/*
 * Wraps a native segment record that pairs a 3D line segment with a uint metadata value and
 * reaches it through CyneNix entry points by handle. The lSeg and iMetadata properties read and
 * write the native fields directly. Every native call is followed by a check that rethrows any
 * exception the native side left pending.
 */
namespace Teigha.Arc{
using System;
using System.Runtime.InteropServices;

public class HLRSegment : IDisposable {
  /// <summary>
  /// The native pointer is held in a HandleRef, which keeps this wrapper reachable until each
  /// native call returns. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker=new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public HLRSegment(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(HLRSegment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HLRSegment() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means disposal already ran, so a second Dispose or a later finalizer does
      // nothing. The native delete runs only when this wrapper owns the object, and ownership is
      // cleared before the delete so it happens at most once.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_HLRSegment(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Teigha.Core.OdGeLineSeg3d lSeg {
    set {
      CyneNix.HLRSegment_lSeg_set(swigCPtr, Teigha.Core.OdGeLineSeg3d.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = CyneNix.HLRSegment_lSeg_get(swigCPtr);
      // A zero pointer from native code becomes null. Any other pointer is wrapped with the
      // ownership flag false.
      Teigha.Core.OdGeLineSeg3d ret = (cPtr == global::System.IntPtr.Zero) ? null : new Teigha.Core.OdGeLineSeg3d(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint iMetadata {
    set {
      CyneNix.HLRSegment_iMetadata_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = CyneNix.HLRSegment_iMetadata_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public HLRSegment() : this(CyneNix.new_HLRSegment(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
