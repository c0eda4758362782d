/*
 * Wraps a native curve object that no more specific curve class describes, exposing only its type
 * query and stream read and write. Each call passes the held native pointer to CyneNix and
 * rethrows any pending native exception afterwards. Disposal frees the native object only when
 * this wrapper owns it, then hands off to the base Curve disposal.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

/// <summary>
/// Unspecified curve.This type is used where the curve can not describe
/// by one of the provided types. It has no implement any functionality.
/// </summary>
public class UnspecifiedCurve : Curve {
  private HandleRef swigCPtr;

  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by CyneNix.UnspecifiedCurve_SWIGUpcast, while
  /// swigCPtr keeps the unconverted pointer for this class's own calls and for deletion.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public UnspecifiedCurve(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.UnspecifiedCurve_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(UnspecifiedCurve obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UnspecifiedCurve() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // Checked again under the lock so that concurrent Dispose calls, including one from the
          // finalizer, delete the native curve at most once.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_UnspecifiedCurve(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The ownership flag inherited from Curve is already false by the time the base disposal runs.
    base.Dispose();
  }

  public UnspecifiedCurve() : this(CyneNix.new_UnspecifiedCurve(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override CurveType GetType() {
    int ret = CyneNix.UnspecifiedCurve_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast straight to CurveType; no range check is made here.
    return (CurveType)ret;
  }

  public override void Read(OdStreamBuf pBuffer) {
    CyneNix.UnspecifiedCurve_Read(swigCPtr, OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void Write(OdStreamBuf pBuffer) {
    CyneNix.UnspecifiedCurve_Write(swigCPtr, OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
