/*
 * Wraps a native user callback and manages its own ownership flag and disposal, because it
 * implements only IDisposable. GripPointTouched forwards grip events to native code.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECDbUserCallback : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbUserCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbUserCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer calls Dispose(false), which still deletes an owned native object, so an
  /// undisposed owning wrapper releases it when collected.
  /// </summary>
  ~AECDbUserCallback() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbUserCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The glyph enum is passed as its int value and the matrix by native pointer.
  /// </summary>
  public virtual void GripPointTouched(AECGr_Glyph eIcon, Teigha.Core.OdGeMatrix3d position) {
    CyneNix.AECDbUserCallback_GripPointTouched(swigCPtr, (int)eIcon, Teigha.Core.OdGeMatrix3d.getCPtr(position));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}

}
