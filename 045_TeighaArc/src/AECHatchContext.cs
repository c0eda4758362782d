/*
 * Exposes a native drawing context to managed code, so callers can read its regeneration type,
 * forward polyline output to it and get its draw object. Each method calls CyneNix with the stored
 * pointer and rethrows any pending native exception afterwards.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECHatchContext : OdStaticRxAECDrawBaseContext {
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECHatchContext(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECHatchContext_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECHatchContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }

  public virtual Teigha.Core.OdGiRegenType regenType() {
    int ret_int = CyneNix.AECHatchContext_regenType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native integer is cast straight to the enum with no range check. A value outside the
    // enum's members comes back as an unnamed enum value rather than failing.
    return (Teigha.Core.OdGiRegenType)ret_int;
  }

  public virtual void polylineProc(int numPoints, Teigha.Core.OdGePoint3d pVertexList, Teigha.Core.OdGeVector3d arg2, Teigha.Core.OdGeVector3d arg3, IntPtr arg4) {
    // Only handles are passed for the points and vectors, and arg4 goes through as an untouched
    // raw pointer.
    CyneNix.AECHatchContext_polylineProc(swigCPtr, numPoints, Teigha.Core.OdGePoint3d.getCPtr(pVertexList), Teigha.Core.OdGeVector3d.getCPtr(arg2), Teigha.Core.OdGeVector3d.getCPtr(arg3), arg4);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual AECGiDraw GetAECGiDraw() {
    // Wrapped without ownership, so disposing the result does not delete the native draw object.
    AECGiDraw ret_obj = ((AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECHatchContext_GetAECGiDraw(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

}

}
