/*
 * Wraps a native curve of unknown kind as a Curve, sending GetType, Read and Write to
 * UnknownCurve_ entry points and rethrowing any pending native exception after each. The
 * constructor passes the pointer from UnknownCurve_SWIGUpcast to the base and keeps the original
 * for its own calls. Dispose deletes an owned object through delete_UnknownCurve, then calls the
 * base Dispose.
 */
#pragma warning disable 1591

namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class UnknownCurve : Curve {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public UnknownCurve(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.UnknownCurve_SWIGUpcast(cPtr), cMemoryOwn) {
    // Kept separate from the base's converted pointer so the UnknownCurve_ calls get the pointer
    // form they take.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(UnknownCurve obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UnknownCurve() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_UnknownCurve(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Runs with the inherited owning flag already false.
    base.Dispose();
  }

  public UnknownCurve() : this(CyneNix.new_UnknownCurve(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override CurveType GetType() {
    int ret = CyneNix.UnknownCurve_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast to CurveType without range checks.
    return (CurveType)ret;
  }

  public override void Read(Teigha.Core.OdStreamBuf pBuffer) {
    CyneNix.UnknownCurve_Read(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void Write(Teigha.Core.OdStreamBuf pBuffer) {
    CyneNix.UnknownCurve_Write(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
