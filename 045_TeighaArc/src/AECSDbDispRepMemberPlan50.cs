/*
 * Wraps a native display-representation object in a managed class, and every member forwards to a
 * CyneNix entry point together with the stored native pointer. Wrappers come from the constructor,
 * from cast or from createObject, and the last two decide who owns the native object by checking
 * the current MemoryTransaction. Dispose deletes the native object only if this wrapper owns it.
 * After each native call, the code rethrows any exception pending in CyneNix.SWIGPendingException,
 * so a value is returned only when no exception is pending.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECSDbDispRepMemberPlan50 : AECSDbDispRepMemberPlan {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSDbDispRepMemberPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispRepMemberPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbDispRepMemberPlan50 obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
    // call raising a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void    Dispose(bool disposing)
  {
    lock (this)
    {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call, so a repeated Dispose finds
          // swigCMemOwn false and cannot delete the native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispRepMemberPlan50(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the object, and base.Dispose
        // runs on every call, even one that finds the handle already zero.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECSDbDispRepMemberPlan50 cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSDbDispRepMemberPlan50_cast(OdRxObject.getCPtr(pObj));
    AECSDbDispRepMemberPlan50 ret = null;
    // With an open transaction, one owning wrapper is registered with the transaction and the
    // caller receives a second, non-owning wrapper for the same pointer, so the native object is
    // released with the transaction rather than with the returned value.
    if (mt!=null) {
        mt.AddObject((AECSDbDispRepMemberPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlan50), cPtr, true));
        ret = (AECSDbDispRepMemberPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlan50), cPtr, false);
    }
    else {
       ret = (AECSDbDispRepMemberPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlan50), cPtr, true);
    }
    // The check runs after the wrappers are built, so if it throws, a wrapper already added to the
    // transaction stays registered there.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdRxClass desc() {
    // The descriptor wrapper is created with ownership false, so disposing it leaves the native
    // class descriptor alone.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbDispRepMemberPlan50_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbDispRepMemberPlan50_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Unlike isA, this goes through odrxCreateObjectInternal without naming a managed type, and
    // the result does not own its object.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispRepMemberPlan50_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECSDbDispRepMemberPlan50 createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSDbDispRepMemberPlan50_createObject();
    AECSDbDispRepMemberPlan50 ret = null;
    if (mt!=null) {
        mt.AddObject((AECSDbDispRepMemberPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlan50), cPtr, true));
        ret = (AECSDbDispRepMemberPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlan50), cPtr, false);
    }
    else {
       ret = (AECSDbDispRepMemberPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberPlan50), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSDbDispRepMemberPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECSDbDispRepMemberPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECSDbDispRepMemberPlan50_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispRepMemberPlan50_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
     string ret = CyneNix.AECSDbDispRepMemberPlan50_getRealClassName(ptr);
     if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
     return ret;
  }
  public new virtual OdGiDrawable.DrawableType vb_drawableType() 
  { 
     // Forwards to the inherited drawableType, and being new virtual it hides the base member
     // while letting subclasses override this one.
     return drawableType();
  }
}

}
