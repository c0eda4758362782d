/*
 * Wraps a native opening display representation as a managed object, one level of a wrapper chain
 * where each level keeps its own native handle and passes an upcast handle to its base. Instances
 * come from createObject or cast, which decide who owns the native object from whether a memory
 * transaction is current. After every native call, an exception left pending on the native side is
 * rethrown in managed code. Dispose releases this level's handle, then hands on to the base.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepOpeningPlanCommon : AECDbDispRepOpening {
  /// <summary>
  /// Handle to the native object as this type; the base holds a separate, upcast handle to the same
  /// object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether disposing this wrapper deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepOpeningPlanCommon(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepOpeningPlanCommon_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepOpeningPlanCommon obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer rather than
    // failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      // A zero handle means this level was already released, so a repeated Dispose skips the
      // delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn)
        {
          // Ownership is cleared before the delete so a second pass cannot delete the same object
          // again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepOpeningPlanCommon(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not a delete happened, so the base can release its own handle.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepOpeningPlanCommon cast(Teigha.Core.OdRxObject pObj) {
	  global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepOpeningPlanCommon_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
	  AECDbDispRepOpeningPlanCommon ret;
	  // Inside a transaction, the transaction gets an owning wrapper and the caller a non-owning
	  // one over the same pointer, so the native object lives until the transaction ends; with no
	  // transaction, the caller's wrapper owns it.
	  if(mt != null)
	  {
		  mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanCommon), cPtr, true) as AECDbDispRepOpeningPlanCommon);
		  ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanCommon), cPtr, false) as AECDbDispRepOpeningPlanCommon;
	  }
	  else
	  {
		  ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanCommon), cPtr, true) as AECDbDispRepOpeningPlanCommon;
	  }
    // Checked only after wrapping, so an owning wrapper may already be registered with the
    // transaction when this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing it leaves the native
    // descriptor alone.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepOpeningPlanCommon_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepOpeningPlanCommon_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // odrxCreateObjectInternal chooses the wrapper type itself, and the result is not owned.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepOpeningPlanCommon_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepOpeningPlanCommon createObject() {
	  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepOpeningPlanCommon_createObject();
	  AECDbDispRepOpeningPlanCommon ret;
	  if(mt != null)
	  {
		  mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanCommon), cPtr, true) as AECDbDispRepOpeningPlanCommon);
		  ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanCommon), cPtr, false) as AECDbDispRepOpeningPlanCommon;
	  }
	  else
	  {
		  ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanCommon), cPtr, true) as AECDbDispRepOpeningPlanCommon;
	  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepOpeningPlanCommon_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepOpeningPlanCommon_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepOpeningPlanCommon_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native call returns a plain int, which is cast to OdResult.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepOpeningPlanCommon_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer, not a wrapper, so it works before any wrapper exists.
    string ret = CyneNix.AECDbDispRepOpeningPlanCommon_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to drawableType.
    return this.drawableType();
  }

}

}
