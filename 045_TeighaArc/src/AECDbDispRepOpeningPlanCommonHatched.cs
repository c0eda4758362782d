/*
 * Wraps a hatched variant of the plan-common opening representation, layered over the
 * AECDbDispRepOpeningPlanCommon wrapper with its own handle to the native object. createObject and
 * cast build wrappers and, when a memory transaction is current, give the owning one to the
 * transaction and return a non-owning one. Each native call is followed by a pending-exception
 * check that rethrows in managed code. Disposal runs from this level down through the base levels,
 * each clearing its own handle.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepOpeningPlanCommonHatched : AECDbDispRepOpeningPlanCommon {
  /// <summary>
  /// Handle to the native object as this type; the base class keeps its own upcast handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The upcast pointer goes to the base and the original pointer is kept here; both refer to one
  /// native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepOpeningPlanCommonHatched(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepOpeningPlanCommonHatched_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepOpeningPlanCommonHatched obj) {
    // Null yields a zero handle instead of a null reference exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      // Skips all native work once this level's handle has been zeroed.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn)
        {
          // swigCMemOwn is not declared at this level and is shared with the base, so clearing it
          // here stops the base Dispose from deleting the object a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepOpeningPlanCommonHatched(swigCPtr);
        }
        // Zeroed whether or not this wrapper owned the object, so later calls at this level see it
        // as released.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base then clears its own handle; because ownership was already cleared above, it only
      // zeroes the handle.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepOpeningPlanCommonHatched cast(Teigha.Core.OdRxObject pObj) {
	  global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepOpeningPlanCommonHatched_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
	  AECDbDispRepOpeningPlanCommonHatched ret;
	  // With a transaction, two wrappers share cPtr: the owning one is handed to the transaction
	  // and the non-owning one is returned, so disposing the returned object leaves the native
	  // object alive.
	  if(mt != null)
	  {
		  mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanCommonHatched), cPtr, true) as AECDbDispRepOpeningPlanCommonHatched);
		  ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanCommonHatched), cPtr, false) as AECDbDispRepOpeningPlanCommonHatched;
	  }
	  else
	  {
		  // No transaction: the returned wrapper owns the native object and deletes it on Dispose.
		  ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanCommonHatched), cPtr, true) as AECDbDispRepOpeningPlanCommonHatched;
	  }
    // Exceptions from the native cast surface here, after any wrapper was created.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Descriptor wrapper is created without ownership.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepOpeningPlanCommonHatched_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepOpeningPlanCommonHatched_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The returned object is not owned, so disposing it does not delete the native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepOpeningPlanCommonHatched_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepOpeningPlanCommonHatched createObject() {
	  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepOpeningPlanCommonHatched_createObject();
	  AECDbDispRepOpeningPlanCommonHatched ret;
	  if(mt != null)
	  {
		  mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanCommonHatched), cPtr, true) as AECDbDispRepOpeningPlanCommonHatched);
		  ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanCommonHatched), cPtr, false) as AECDbDispRepOpeningPlanCommonHatched;
	  }
	  else
	  {
		  ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlanCommonHatched), cPtr, true) as AECDbDispRepOpeningPlanCommonHatched;
	  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepOpeningPlanCommonHatched_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepOpeningPlanCommonHatched_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The raw int result is cast to OdResult at the end.
    int ret = CyneNix.AECDbDispRepOpeningPlanCommonHatched_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepOpeningPlanCommonHatched_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Works from a raw pointer, so no wrapper is needed.
    string ret = CyneNix.AECDbDispRepOpeningPlanCommonHatched_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to drawableType.
    return this.drawableType();
  }

}

}
