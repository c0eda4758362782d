/*
 * Gives managed callers access to a native cone surface in the same way as Cone. Getters, the type
 * query and stream reading and writing each forward the stored pointer to a CyneNix function and
 * rethrow any pending native exception. Both public constructors create a native object that this
 * wrapper owns. The base receives an upcast pointer, and Dispose deletes the native surface only
 * while it is owned before calling the base Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

using Teigha.Core;

/**
    <group Other_Classes>
*/
public class ConeSurface : RevolutionSurface {
  /// <summary>
  /// Native pointer used for this class's own calls; the base keeps the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Serializes deletion between the finalizer and an explicit Dispose.
  /// </summary>
  private Object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public ConeSurface(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.ConeSurface_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(ConeSurface obj) {
    // Null maps to a zero handle rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConeSurface() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Re-check under the lock; ownership drops before delete_ConeSurface so a repeated
          // Dispose does not delete twice.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_ConeSurface(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Reset whether or not the object was owned, so the handle is zero after Dispose.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // The finalizer would only call Dispose again, so it is skipped.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Creates an owned native surface with no arguments; what values it holds is set by the native
  /// side.
  /// </summary>
  public ConeSurface() : this(CyneNix.new_ConeSurface__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Axis, both radii and iAppriximation are forwarded unchanged; ownership passes to this wrapper.
  /// </summary>
  public ConeSurface(OdGeLine3d lAxis, double bottomRadius, double topRadius, uint iAppriximation) : this(CyneNix.new_ConeSurface__SWIG_1(OdGeLine3d.getCPtr(lAxis), bottomRadius, topRadius, iAppriximation), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetRadius() {
    double ret = CyneNix.ConeSurface_GetRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetTopRadius() {
    double ret = CyneNix.ConeSurface_GetTopRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetTanAngle() {
    double ret = CyneNix.ConeSurface_GetTanAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetApproximation() {
    uint ret = CyneNix.ConeSurface_GetApproximation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SurfaceType GetType() {
    // The native integer result is cast directly to SurfaceType.
    SurfaceType ret = (SurfaceType)CyneNix.ConeSurface_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Read(OdStreamBuf pBuffer) {
    // Reads through the native stream pointer; a null pBuffer arrives as a zero pointer.
    CyneNix.ConeSurface_Read(swigCPtr, OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void Write(OdStreamBuf pBuffer) {
    // Writes through the same native stream mechanism used by Read.
    CyneNix.ConeSurface_Write(swigCPtr, OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}

}
