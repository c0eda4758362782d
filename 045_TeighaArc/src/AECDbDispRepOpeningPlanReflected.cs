/*
 * Wraps a reflected variant of the plan-common opening representation; like the hatched variant,
 * it sits directly on the AECDbDispRepOpeningPlanCommon wrapper and keeps its own native handle.
 * Objects are produced by createObject or cast, where a current memory transaction takes the
 * owning wrapper and the caller gets a non-owning one. A native exception flagged as pending is
 * rethrown after each call. Dispose deletes the native object at most once, then lets the base
 * levels clear their handles.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepOpeningPlanReflected : AECDbDispRepOpeningPlanCommon {
  /// <summary>
  /// Handle to the native object as this type, kept apart from the base's upcast handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the upcast pointer; this level stores the original pointer, and both point
  /// at the same native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepOpeningPlanReflected(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepOpeningPlanReflected_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepOpeningPlanReflected obj) {
    // Null maps to a zero handle so native calls get a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      // A zero handle marks this level as released, so repeat calls do nothing here.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn)
        {
          // The ownership flag is inherited and shared by all levels, so clearing it before the
          // delete keeps the base Dispose from deleting again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepOpeningPlanReflected(swigCPtr);
        }
        // Zeroed even when not owned, so this level reads as released.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Always reached, so base handles are cleared even when this level had nothing to delete.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepOpeningPlanReflected cast(Teigha.Core.OdRxObject pObj) {
	  global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepOpeningPlanReflected_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
	  AECDbDispRepOpeningPlanReflected ret;
	  // In a transaction, the owning wrapper goes to the transaction and a non-owning wrapper on
	  // the same pointer is returned, so the native object outlives the returned wrapper until the
	  // transaction ends.
	  if(mt != null)
	  {
		  mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanReflected), cPtr, true) as AECDbDispRepOpeningPlanReflected);
		  ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanReflected), cPtr, false) as AECDbDispRepOpeningPlanReflected;
	  }
	  else
	  {
		  // With no transaction, the caller's wrapper owns the object.
		  ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanReflected), cPtr, true) as AECDbDispRepOpeningPlanReflected;
	  }
    // The pending-exception check follows wrapping, so a registered wrapper can exist when this
    // throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor wrapper does not own the native descriptor.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepOpeningPlanReflected_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepOpeningPlanReflected_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The wrapper type is chosen by odrxCreateObjectInternal; the result is non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepOpeningPlanReflected_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepOpeningPlanReflected createObject() {
	  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepOpeningPlanReflected_createObject();
	  AECDbDispRepOpeningPlanReflected ret;
	  if(mt != null)
	  {
		  mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanReflected), cPtr, true) as AECDbDispRepOpeningPlanReflected);
		  ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanReflected), cPtr, false) as AECDbDispRepOpeningPlanReflected;
	  }
	  else
	  {
		  ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanReflected), cPtr, true) as AECDbDispRepOpeningPlanReflected;
	  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepOpeningPlanReflected_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepOpeningPlanReflected_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepOpeningPlanReflected_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int result is cast to OdResult.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepOpeningPlanReflected_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Accepts a raw pointer, so it needs no existing wrapper.
    string ret = CyneNix.AECDbDispRepOpeningPlanReflected_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to drawableType.
    return this.drawableType();
  }

}

}
