/*
 * Gives managed code a handle on a native display-representation object, passing each call through
 * CyneNix with the pointer held in swigCPtr. A caller obtains an instance through createObject or
 * cast, and both consult the current MemoryTransaction to decide whether the caller's wrapper or
 * the transaction owns the native object. Disposal deletes the native object at most once and only
 * for an owning wrapper, then clears the pointer. Each native call is followed by a check of
 * CyneNix.SWIGPendingException, and any recorded native error is rethrown as a managed exception
 * before the result reaches the caller.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECSDbDispRepMemberPlanDesign : AECSDbDispRepMemberPlan {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSDbDispRepMemberPlanDesign(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispRepMemberPlanDesign_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbDispRepMemberPlanDesign obj) {
    // A null argument yields a zero handle rather than a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void    Dispose(bool disposing)
  {
    lock (this)
    {
      // A handle that is already zero skips the delete step, which makes Dispose repeatable.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is reset before deletion, so no later path through Dispose tries to delete
          // the same native object again.
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispRepMemberPlanDesign(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECSDbDispRepMemberPlanDesign cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSDbDispRepMemberPlanDesign_cast(OdRxObject.getCPtr(pObj));
    AECSDbDispRepMemberPlanDesign ret = null;
    if (mt!=null) {
        mt.AddObject((AECSDbDispRepMemberPlanDesign)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlanDesign), cPtr, true));
        ret = (AECSDbDispRepMemberPlanDesign)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlanDesign), cPtr, false);
    }
    else {
       ret = (AECSDbDispRepMemberPlanDesign)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlanDesign), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbDispRepMemberPlanDesign_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbDispRepMemberPlanDesign_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispRepMemberPlanDesign_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECSDbDispRepMemberPlanDesign createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSDbDispRepMemberPlanDesign_createObject();
    AECSDbDispRepMemberPlanDesign ret = null;
    // When a transaction is open, it takes ownership through its own wrapper and the returned
    // wrapper is non-owning, so disposing the returned value does not free the object the
    // transaction still tracks.
    if (mt!=null) {
        mt.AddObject((AECSDbDispRepMemberPlanDesign)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlanDesign), cPtr, true));
        ret = (AECSDbDispRepMemberPlanDesign)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlanDesign), cPtr, false);
    }
    else {
       // With no transaction, the returned wrapper owns the new object, and disposing it deletes
       // the native object.
       ret = (AECSDbDispRepMemberPlanDesign)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlanDesign), cPtr, true);
    }
    // The native error is only surfaced here, after any wrapper has already been created and
    // possibly added to the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The type code is whatever the native side reports, passed through unchanged as a ushort.
    ushort ret = CyneNix.AECSDbDispRepMemberPlanDesign_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECSDbDispRepMemberPlanDesign_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status value is cast directly to OdResult.
    OdResult ret = (OdResult)CyneNix.AECSDbDispRepMemberPlanDesign_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispRepMemberPlanDesign_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The method is static and takes a raw pointer, so the class name can be read for a pointer that
  /// has no wrapper yet.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
     string ret = CyneNix.AECSDbDispRepMemberPlanDesign_getRealClassName(ptr);
     if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
     return ret;
  }
  public new virtual OdGiDrawable.DrawableType vb_drawableType() 
  { 
     // Calls the inherited drawableType, and because it is declared new virtual it hides the base
     // version while remaining overridable.
     return drawableType();
  }
}

}
