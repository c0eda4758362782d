/*
 * Holds a native import-settings object and exposes its options to managed code as get/set pairs.
 * Each pair forwards to one TV_GlobalsPINVOKE entry point, using the native pointer kept in
 * swigCPtr. The public constructor creates the native object and owns it, while the IntPtr
 * constructor adopts an existing one, owned or not. Most members rethrow an exception the native
 * side queued in SWIGPendingException, so native failures surface as managed exceptions. Dispose,
 * called directly or from the finalizer, frees an owned native object once and then lets the base
 * class release its own handle.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class OdTvDwgImportParams : OdTvBaseImportParams {
  /// <summary>
  /// Pointer to the native object as this type; the base class holds its own upcast pointer to the
  /// same object, which base.Dispose clears.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock, so an explicit Dispose and a finalizer-thread Dispose cannot both delete
  /// the native object.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvDwgImportParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDwgImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDwgImportParams obj) {
    // A null wrapper maps to a zero handle, so it reaches native calls as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvDwgImportParams() {
    // Runs only if Dispose was never called, since Dispose suppresses finalization.
    Dispose();
  }

  public override void Dispose() {
    // A zero handle means the object is already disposed, so the delete is skipped; base.Dispose
    // still runs below.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // The condition is checked again inside the lock because another thread may have deleted
          // the object between the outer test and taking the lock. Clearing ownership before the
          // delete keeps a repeat call from deleting twice.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDwgImportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // With the handle zeroed, later calls through this wrapper pass a null pointer instead of a
      // freed one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public uint[] getPalette() {
    // The native call yields a pointer, and Helpers.UnMarshalPalette converts it into a managed
    // uint array.
    return Teigha.Core.Helpers.UnMarshalPalette(TV_GlobalsPINVOKE.OdTvDwgImportParams_getPalette(swigCPtr));
  }

  /// <summary>
  /// Creates a fresh native object and takes ownership, so Dispose or the finalizer will delete it.
  /// </summary>
  public OdTvDwgImportParams() : this(TV_GlobalsPINVOKE.new_OdTvDwgImportParams(), true) {
    // If construction queued a native exception it is rethrown here; the wrapper already exists,
    // so its finalizer still frees the native object.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setBackground(uint background) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setBackground(swigCPtr, background);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint getBackground() {
    uint ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getBackground(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setPalette(uint[] pPalette) {
    // The managed array goes straight to the native call, with no null or length check on this
    // side.
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setPalette(swigCPtr, pPalette);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDCRect(OdTvDCRect rect) {
    // OdTvDCRect.getCPtr turns a null rect into a null native pointer.
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setDCRect(swigCPtr, OdTvDCRect.getCPtr(rect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvDCRect getDCRect() {
    // The returned wrapper is created as owner, so its Dispose or finalizer deletes the native
    // rect it points to.
    OdTvDCRect ret = new OdTvDCRect(TV_GlobalsPINVOKE.OdTvDwgImportParams_getDCRect(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setObjectNaming(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setObjectNaming(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getObjectNaming() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getObjectNaming(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStoreSourceObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setStoreSourceObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getStoreSourceObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getStoreSourceObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setClearEmptyObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setClearEmptyObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getClearEmptyObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getClearEmptyObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setFeedbackForChooseCallback(SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void pCallback) {
    // A null callback wrapper is passed as a zero native pointer.
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setFeedbackForChooseCallback(swigCPtr, SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void.getCPtr(pCallback));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void getFeedbackForChooseCallback() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDwgImportParams_getFeedbackForChooseCallback(swigCPtr);
    // A zero pointer becomes null. Otherwise the wrapper is non-owning, so disposing it never
    // frees the callback.
    SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setMultithreading(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setMultithreading(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getMultithreading() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getMultithreading(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// nThreads is a ushort, so only values from 0 to 65535 can reach the native setter.
  /// </summary>
  public void setCountOfThreads(ushort nThreads) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setCountOfThreads(swigCPtr, nThreads);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort getCountOfThreads() {
    ushort ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getCountOfThreads(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setUseAdvancedTess(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setUseAdvancedTess(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getUseAdvancedTess() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getUseAdvancedTess(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setFacetRes(double dFacetRes) {
    // The value is passed unchanged, with no range check on this side.
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setFacetRes(swigCPtr, dFacetRes);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getFacetRes() {
    double ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getFacetRes(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setOpenSourcePartial(bool bPartial) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setOpenSourcePartial(swigCPtr, bPartial);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getOpenSourcePartial() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getOpenSourcePartial(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setImportBrepAsBrep(bool bImportBrepAsBrep) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setImportBrepAsBrep(swigCPtr, bImportBrepAsBrep);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getImportBrepAsBrep() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getImportBrepAsBrep(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setConvertIndexedToRGB(bool bNeedConvertIndexedtoRGB) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setConvertIndexedToRGB(swigCPtr, bNeedConvertIndexedtoRGB);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getConvertIndexedToRGB() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getConvertIndexedToRGB(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
