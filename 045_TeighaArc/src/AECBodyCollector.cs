/*
 * Wraps a native body collector. The default constructor creates a native object and takes
 * ownership of it. DoCollect passes an entity and an output body vector to that object. Dispose or
 * the finalizer deletes the native object once, and only while this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECBodyCollector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECBodyCollector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECBodyCollector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECBodyCollector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle marks the wrapper as already released, so a second Dispose, or the finalizer
      // running after Dispose, does nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECBodyCollector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public void DoCollect(AECDbEntity pEntity, Teigha.FacetModeler.StdVectorBody outBodies) {
    CyneNix.AECBodyCollector_DoCollect(swigCPtr, AECDbEntity.getCPtr(pEntity), Teigha.FacetModeler.StdVectorBody.getCPtr(outBodies));
    // A native failure is recorded as pending and is rethrown here as a managed exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECBodyCollector() : this(CyneNix.new_AECBodyCollector(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
