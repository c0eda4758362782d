/*
 * Gives managed code a handle on a native AECDbDispRepMassGroupPlanRcp, derived from
 * AECDbDispRepMassGroupPlan. Every method hands swigCPtr to the CyneNix function of the same name
 * and rethrows any pending native error before returning. The static factories, createObject and
 * cast, read the current MemoryTransaction to choose which wrapper owns the native object. The
 * transaction keeps an owning wrapper, or, with no transaction, the caller receives it. Dispose
 * then deletes through that owner.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepMassGroupPlanRcp : AECDbDispRepMassGroupPlan {
  private HandleRef swigCPtr;
  private object locker = new object();
  
  /// <summary>
  /// The upcast pointer goes to the base, and the raw pointer is kept in swigCPtr for calls
  /// specific to this class. cMemoryOwn marks whether disposal deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMassGroupPlanRcp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassGroupPlanRcp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassGroupPlanRcp obj) {
    // Passing null yields a zero handle rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock serialises Dispose on this instance. Resetting swigCMemOwn before the delete
    // prevents a second delete, and zeroing swigCPtr makes later calls skip the block.
    // base.Dispose runs in every case.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassGroupPlanRcp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepMassGroupPlanRcp cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepMassGroupPlanRcp_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepMassGroupPlanRcp ret = null;
    // Inside a transaction, the owning wrapper is handed to the transaction and the caller gets a
    // non-owning one, so disposing the returned object does not free the native one. Outside a
    // transaction, the caller owns it.
    if (mt != null) {
      mt.AddObject((AECDbDispRepMassGroupPlanRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlanRcp), cPtr, true));
      ret = (AECDbDispRepMassGroupPlanRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlanRcp), cPtr, false);
    } else {
      ret = (AECDbDispRepMassGroupPlanRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlanRcp), cPtr, true);
    }
    // A native error left pending by the cast is surfaced here as a managed exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor comes from a static native call with no instance, and it is wrapped without
    // ownership.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassGroupPlanRcp_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassGroupPlanRcp_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Wrapped without a specified type and with ownership false.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassGroupPlanRcp_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepMassGroupPlanRcp createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepMassGroupPlanRcp_createObject();
    AECDbDispRepMassGroupPlanRcp ret = null;
    // Ownership is chosen exactly as in cast.
    if (mt != null) {
      mt.AddObject((AECDbDispRepMassGroupPlanRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlanRcp), cPtr, true));
      ret = (AECDbDispRepMassGroupPlanRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlanRcp), cPtr, false);
    } else {
      ret = (AECDbDispRepMassGroupPlanRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlanRcp), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMassGroupPlanRcp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base method with new, so the static type of the reference decides which one runs.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepMassGroupPlanRcp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native return value is converted to OdResult by a direct cast.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispRepMassGroupPlanRcp_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMassGroupPlanRcp_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works on a raw pointer without a wrapper. The new modifier shadows the base version.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMassGroupPlanRcp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the result of drawableType unchanged. Subclasses may override it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    				return drawableType();
    		}
}

}
