/*
 * Wraps a native torus surface that can be read from and written to an OdStreamBuf. It is built
 * either empty or from an axis line, major and minor radii and two approximation counts. The
 * constructor hands the base class the pointer converted by TorusSurface_SWIGUpcast and keeps the
 * unconverted one for the TorusSurface_ entry points used by the getters, GetType, Read and Write.
 * Both constructors create an owned native object, which Dispose deletes through
 * delete_TorusSurface before calling the base Dispose.
 */
#pragma warning disable 1591

namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class TorusSurface : RevolutionSurface {
  /// <summary>
  /// Points to the same native object as the base's pointer, in the form the TorusSurface_ entry
  /// points take.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public TorusSurface(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.TorusSurface_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(TorusSurface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TorusSurface() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked inside the lock because the finalizer and an explicit Dispose can reach this
          // point at once. Clearing the flag first means only one caller deletes.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_TorusSurface(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The owning flag is shared with the base class and is already false here.
    base.Dispose();
  }

  /// <summary>
  /// Default construction goes through new_TorusSurface__SWIG_0, whose call passes no arguments.
  /// </summary>
  public TorusSurface() : this(CyneNix.new_TorusSurface__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public TorusSurface(Teigha.Core.OdGeLine3d lAxis, double dMajorRadius, double dMinorRadius, uint iMajorApproximation, uint iMinorApproximation) : this(CyneNix.new_TorusSurface__SWIG_1(Teigha.Core.OdGeLine3d.getCPtr(lAxis), dMajorRadius, dMinorRadius, iMajorApproximation, iMinorApproximation), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMajorRadius() {
    double ret = CyneNix.TorusSurface_GetMajorRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetMinorRadius() {
    double ret = CyneNix.TorusSurface_GetMinorRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetMajorApproximation() {
    uint ret = CyneNix.TorusSurface_GetMajorApproximation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetMinorApproximation() {
    uint ret = CyneNix.TorusSurface_GetMinorApproximation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base GetType with TorusSurface_GetType. The result is cast to SurfaceType
  /// unchecked.
  /// </summary>
  public override SurfaceType GetType() {
    int ret = CyneNix.TorusSurface_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (SurfaceType)ret;
  }

  public override void Read(Teigha.Core.OdStreamBuf pBuffer) {
    CyneNix.TorusSurface_Read(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void Write(Teigha.Core.OdStreamBuf pBuffer) {
    CyneNix.TorusSurface_Write(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
