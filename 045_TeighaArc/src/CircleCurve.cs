/*
 * Wraps a native circle curve as a Curve, giving the base the pointer from
 * CyneNix.CircleCurve_SWIGUpcast and keeping the original for its own calls. The parameterless
 * constructor creates an owned native circle. Read and Write stream it through an OdStreamBuf, and
 * GetType, GetTransform, GetRadius and GetApproximation query it. Each call rethrows any pending
 * native exception.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

using Teigha.Arc;
  
public class CircleCurve : Curve {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public CircleCurve(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.CircleCurve_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(CircleCurve obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CircleCurve() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Ownership is shared with Curve through swigCMemOwn and cleared before deletion, so
          // base.Dispose below finds it false.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_CircleCurve(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Creates the native circle and takes ownership; a pending native error is rethrown only after
  /// this(...) has already stored the handle.
  /// </summary>
  public CircleCurve() : this(CyneNix.new_CircleCurve(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared as an override returning CurveType; the native int is cast to CurveType without range
  /// checking.
  /// </summary>
  public override CurveType GetType() {
    int ret = CyneNix.CircleCurve_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (CurveType)ret;
  }

  public override void Read(Teigha.Core.OdStreamBuf pBuffer) {
    CyneNix.CircleCurve_Read(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void Write(Teigha.Core.OdStreamBuf pBuffer) {
    CyneNix.CircleCurve_Write(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeMatrix3d GetTransform() {
    // Wrapped with ownership false, as the segment points are.
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.CircleCurve_GetTransform(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetRadius() {
    double ret = CyneNix.CircleCurve_GetRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetApproximation() {
    int ret = CyneNix.CircleCurve_GetApproximation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
