namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native array. Whether Dispose frees the native memory depends on the cMemoryOwn value
/// given to the constructor.
/// </summary>
public class AECCVariantVecArray : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCVariantVecArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCVariantVecArray obj) {
    // A null wrapper maps to a null native pointer, so native calls can take a missing argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~AECCVariantVecArray() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a second Dispose, which the lock makes wait
          // its turn, cannot free the memory again.
          swigCMemOwn = false;
          CyneNix.delete_AECCVariantVecArray(swigCPtr);
        }
        // Once the handle is zeroed, any later Dispose call skips the native part.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      
    }
  }
}

}
