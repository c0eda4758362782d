/*
 * Wraps native IFC import settings: a choose-feedback callback, a deviation, minimum and maximum
 * per-circle counts, and a modeler type byte. Each getter and setter passes this class's pointer
 * to a matching TV_GlobalsPINVOKE entry point and rethrows any pending native exception. Disposal
 * deletes the native object through this level and then calls the base Dispose.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvIfcImportParams : OdTvCustomBaseImportParams {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base import-parameter wrapper receives the upcast pointer, and this class keeps the
  /// original.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvIfcImportParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvIfcImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvIfcImportParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private object locker = new object();

  ~OdTvIfcImportParams() {
    Dispose();
  }

  /// <summary>
  /// Clearing the shared ownership flag here stops the base Dispose from deleting the same native
  /// object again.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvIfcImportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public OdTvIfcImportParams() : this(TV_GlobalsPINVOKE.new_OdTvIfcImportParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the native function pointer inside the wrapper is stored. A null wrapper clears it by
  /// passing a zero pointer.
  /// </summary>
  public void setFeedbackForChooseCallback(SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void pCallback) {
    TV_GlobalsPINVOKE.OdTvIfcImportParams_setFeedbackForChooseCallback(swigCPtr, SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void.getCPtr(pCallback));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void getFeedbackForChooseCallback() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvIfcImportParams_getFeedbackForChooseCallback(swigCPtr);
    // A zero pointer becomes null. Otherwise the wrapper does not own the function pointer it
    // wraps.
    SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getDeviation() {
    double ret = TV_GlobalsPINVOKE.OdTvIfcImportParams_getDeviation(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setDeviation(double deviation) {
    TV_GlobalsPINVOKE.OdTvIfcImportParams_setDeviation(swigCPtr, deviation);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The per-circle limits are ushort on both sides, so values range from 0 to 65535.
  /// </summary>
  public ushort getMinPerCircle() {
    ushort ret = TV_GlobalsPINVOKE.OdTvIfcImportParams_getMinPerCircle(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setMinPerCircle(ushort minPerCircle) {
    TV_GlobalsPINVOKE.OdTvIfcImportParams_setMinPerCircle(swigCPtr, minPerCircle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort getMaxPerCircle() {
    ushort ret = TV_GlobalsPINVOKE.OdTvIfcImportParams_getMaxPerCircle(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setMaxPerCircle(ushort maxPerCircle) {
    TV_GlobalsPINVOKE.OdTvIfcImportParams_setMaxPerCircle(swigCPtr, maxPerCircle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The modeler type is passed as a raw byte without any mapping on the .NET side.
  /// </summary>
  public byte getModelerType() {
    byte ret = TV_GlobalsPINVOKE.OdTvIfcImportParams_getModelerType(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setModelerType(byte type) {
    TV_GlobalsPINVOKE.OdTvIfcImportParams_setModelerType(swigCPtr, type);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
