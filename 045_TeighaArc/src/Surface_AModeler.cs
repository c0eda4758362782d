/*
 * Wraps a native surface object that can be serialized. GetType reports its kind, and Read and
 * Write pass an OdStreamBuf handle to native code. create builds one from a Surface handle and
 * returns a non-owning wrapper. Wrappers made with ownership true delete their native object in
 * Dispose.
 */
#pragma warning disable 1591

namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class Surface_AModeler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Surface_AModeler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Surface_AModeler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Surface_AModeler() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // The check is repeated under the lock so that, when Dispose and the finalizer race, only
        // one of them calls delete_Surface_AModeler.
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_Surface_AModeler(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public virtual SurfaceType GetType() {
    int ret = CyneNix.Surface_AModeler_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int from native code is cast to SurfaceType without any range check.
    return (SurfaceType)ret;
  }

  public virtual void Read(Teigha.Core.OdStreamBuf pBuffer) {
    CyneNix.Surface_AModeler_Read(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void Write(Teigha.Core.OdStreamBuf pBuffer) {
    CyneNix.Surface_AModeler_Write(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static Surface_AModeler create(Surface pSurf) {
    IntPtr cPtr = CyneNix.Surface_AModeler_create(Surface.getCPtr(pSurf));
    // Ownership is false, so disposing the result leaves the native object alive. A zero pointer
    // returns null.
    Surface_AModeler ret = (cPtr == IntPtr.Zero) ? null : new Surface_AModeler(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
