/*
 * Holds a pointer to a native event reactor object and manages nothing but its lifetime. Disposal,
 * whether explicit or through the finalizer, deletes the native object once, and only when this
 * wrapper was created as its owner.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECOdRxAECEvReactor : IDisposable {
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;
  private object locker = new object();
 
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECOdRxAECEvReactor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECOdRxAECEvReactor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECOdRxAECEvReactor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing the flag and zeroing the handle under the lock keeps a second call from deleting
  /// again.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECOdRxAECEvReactor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}
 // Teigha.Arc.AECOdRxAECEvReactor
}
 // Teigha.Arc
