/*
 * Wraps native append parameters built on the Obj import parameters. It adds no members of its
 * own, only construction and release of its native object.
 */
namespace Teigha.Visualize {

using System;

public class OdTvObjAppendParams : OdTvObjImportParams {
  /// <summary>
  /// Pointer as passed to the constructor, separate from the upcast pointer the base holds.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private Object locker = new Object();

  #region Construction&Destruction
  /// <summary>
  /// The base gets the pointer converted by OdTvObjAppendParams_SWIGUpcast and the same ownership
  /// flag.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvObjAppendParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvObjAppendParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(OdTvObjAppendParams obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Creates a new native object that this wrapper owns.
  /// </summary>
  public OdTvObjAppendParams() : this(TV_GlobalsPINVOKE.new_OdTvObjAppendParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  ~OdTvObjAppendParams() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object at most once, only while owned, then lets the base dispose.
  /// </summary>
  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvObjAppendParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }
  #endregion
}

}
