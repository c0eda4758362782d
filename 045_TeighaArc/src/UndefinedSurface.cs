/*
 * Wraps a native surface of undefined kind as a Surface_AModeler, overriding GetType, Read and
 * Write with UndefinedSurface_ entry points. The base receives the pointer converted by
 * UndefinedSurface_SWIGUpcast. Dispose deletes the native object through delete_UndefinedSurface,
 * then runs the base Dispose.
 */
#pragma warning disable 1591

namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class UndefinedSurface : Surface_AModeler {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public UndefinedSurface(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.UndefinedSurface_SWIGUpcast(cPtr), cMemoryOwn) {
    // Kept apart from the base's converted pointer because the UndefinedSurface_ calls take this
    // form.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(UndefinedSurface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UndefinedSurface() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_UndefinedSurface(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Surface_AModeler.Dispose then finds the shared owning flag false, so it only zeroes its own
    // handle and does not call delete_Surface_AModeler. The object is deleted once.
    base.Dispose();
  }

  /// <summary>
  /// Owned (ownership true), so disposing this wrapper deletes the native object.
  /// </summary>
  public UndefinedSurface() : this(CyneNix.new_UndefinedSurface(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to SurfaceType without range checks.
  /// </summary>
  public override SurfaceType GetType() {
    int ret = CyneNix.UndefinedSurface_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (SurfaceType)ret;
  }

  public override void Read(Teigha.Core.OdStreamBuf pBuffer) {
    CyneNix.UndefinedSurface_Read(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void Write(Teigha.Core.OdStreamBuf pBuffer) {
    CyneNix.UndefinedSurface_Write(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
