/*
 * Exposes a native display-representation object to managed code, with each member calling the
 * matching CyneNix function on the pointer stored in swigCPtr. New wrappers come from createObject
 * or cast. When a MemoryTransaction is active, the transaction holds the owning wrapper and the
 * caller gets a non-owning one; otherwise the caller's wrapper owns the object and Dispose frees
 * it. After each call, the code checks CyneNix.SWIGPendingException and rethrows any error
 * recorded on the native side before returning.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECSDbDispRepMemberPlanDetail : AECSDbDispRepMemberPlan {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSDbDispRepMemberPlanDetail(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispRepMemberPlanDetail_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbDispRepMemberPlanDetail obj) {
    // Null input maps to a zero handle, so native functions receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void    Dispose(bool disposing)
  {
    // Locking on the instance keeps two threads from deleting the same native object through one
    // wrapper.
    lock (this)
    {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispRepMemberPlanDetail(swigCPtr);
        }
        // The pointer is cleared whether or not this wrapper owned it, so later calls on a
        // disposed wrapper pass zero to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs on every call, including one that finds the handle already zero.
      base.Dispose(disposing);
    }
  }

  public new static AECSDbDispRepMemberPlanDetail cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSDbDispRepMemberPlanDetail_cast(OdRxObject.getCPtr(pObj));
    AECSDbDispRepMemberPlanDetail ret = null;
    // When a transaction is open, it receives an owning wrapper and the caller gets a non-owning
    // wrapper for the same pointer, so the cast result does not outlive the transaction's
    // ownership.
    if (mt!=null) {
        mt.AddObject((AECSDbDispRepMemberPlanDetail)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlanDetail), cPtr, true));
        ret = (AECSDbDispRepMemberPlanDetail)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlanDetail), cPtr, false);
    }
    else {
       ret = (AECSDbDispRepMemberPlanDetail)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlanDetail), cPtr, true);
    }
    // Any native error is raised after wrapper creation, so a wrapper added to the transaction
    // remains there even when this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdRxClass desc() {
    // Returned without ownership, so disposing the descriptor does not delete the native class
    // object.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbDispRepMemberPlanDetail_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbDispRepMemberPlanDetail_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // This uses odrxCreateObjectInternal, which is given no managed type, and the returned object
    // is non-owning.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispRepMemberPlanDetail_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECSDbDispRepMemberPlanDetail createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSDbDispRepMemberPlanDetail_createObject();
    AECSDbDispRepMemberPlanDetail ret = null;
    // createObject follows the same ownership split as cast, with the transaction holding the
    // owning wrapper whenever one is active.
    if (mt!=null) {
        mt.AddObject((AECSDbDispRepMemberPlanDetail)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlanDetail), cPtr, true));
        ret = (AECSDbDispRepMemberPlanDetail)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlanDetail), cPtr, false);
    }
    else {
       ret = (AECSDbDispRepMemberPlanDetail)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlanDetail), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSDbDispRepMemberPlanDetail_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECSDbDispRepMemberPlanDetail_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status value is converted to OdResult by a plain cast.
    OdResult ret = (OdResult)CyneNix.AECSDbDispRepMemberPlanDetail_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispRepMemberPlanDetail_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
     // Being static over a raw pointer, this works before any wrapper for that pointer exists.
     string ret = CyneNix.AECSDbDispRepMemberPlanDetail_getRealClassName(ptr);
     if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
     return ret;
  }
  public new virtual OdGiDrawable.DrawableType vb_drawableType() 
  { 
     // Forwards to the inherited drawableType, and new virtual hides the base member while
     // allowing overrides.
     return drawableType();
  }
}

}
