/*
 * Wraps native Nw import parameters, adding a device rectangle and a background value as get/set
 * pairs on top of OdTvCustomBaseImportParams. Each accessor forwards to the native object through
 * swigCPtr and rethrows any pending native exception. The wrapper releases its native object on
 * Dispose or finalization only while it owns it.
 */
namespace Teigha.Visualize {

using System;

public class OdTvNwImportParams : OdTvCustomBaseImportParams {
  /// <summary>
  /// Native pointer used by the accessors, kept apart from the base class's upcast pointer.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private Object locker = new Object();

  #region Construction&Destruction
  /// <summary>
  /// The base receives the pointer converted by OdTvNwImportParams_SWIGUpcast; cMemoryOwn controls
  /// deletion in Dispose.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvNwImportParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvNwImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(OdTvNwImportParams obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Creates a new native parameter object owned by this wrapper.
  /// </summary>
  public OdTvNwImportParams() : this(TV_GlobalsPINVOKE.new_OdTvNwImportParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  ~OdTvNwImportParams() {
    Dispose();
  }

  /// <summary>
  /// The recheck under the lock and clearing ownership before the delete keep the native object
  /// from being released twice.
  /// </summary>
  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvNwImportParams(swigCPtr);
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

  #region Properties
  public void setDCRect(OdTvDCRect rect) {
    // A null rect is passed as a zero handle through getCPtr.
    TV_GlobalsPINVOKE.OdTvNwImportParams_setDCRect(swigCPtr, OdTvDCRect.getCPtr(rect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvDCRect getDCRect() {
    // The returned rectangle wrapper is created as owner of its native pointer, so disposing it
    // deletes that object.
    OdTvDCRect ret = new OdTvDCRect(TV_GlobalsPINVOKE.OdTvNwImportParams_getDCRect(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBackground(uint background) {
    // The uint is passed to native code unchanged.
    TV_GlobalsPINVOKE.OdTvNwImportParams_setBackground(swigCPtr, background);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint getBackground() {
    uint ret = TV_GlobalsPINVOKE.OdTvNwImportParams_getBackground(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  #endregion

}

}
