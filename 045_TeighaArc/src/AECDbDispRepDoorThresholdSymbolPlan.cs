/*
 * Gives managed code access to a native door threshold symbol plan representation, a subclass of
 * AECDbDispRepOpeningBase. It passes the stored handle to CyneNix functions and wraps the pointers
 * they return. Lifetime follows the ownership flag: owning wrappers delete the native object on
 * Dispose, and non-owning ones only drop their handle. When a memory transaction is current,
 * creation and casting register an extra owning wrapper with it. Most calls end by rethrowing any
 * error the native side left pending.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepDoorThresholdSymbolPlan : AECDbDispRepOpeningBase {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepDoorThresholdSymbolPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDoorThresholdSymbolPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDoorThresholdSymbolPlan obj) {
    // Native calls given a null wrapper receive a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object; clearing the flag first prevents a
        // second delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDoorThresholdSymbolPlan(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called inside the lock after this class's cleanup, so teardown runs from derived class to
      // base.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepDoorThresholdSymbolPlan cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbDispRepDoorThresholdSymbolPlan ret = null;
    // A current transaction takes the owning wrapper; the returned wrapper shares the pointer
    // without owning it.
    if(mt != null)
    {
      IntPtr stub = CyneNix.AECDbDispRepDoorThresholdSymbolPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorThresholdSymbolPlan), stub, true));
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorThresholdSymbolPlan), stub, false) as AECDbDispRepDoorThresholdSymbolPlan;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorThresholdSymbolPlan), CyneNix.AECDbDispRepDoorThresholdSymbolPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj)), true) as AECDbDispRepDoorThresholdSymbolPlan;
    }
    // If the native cast left an error pending, a wrapper has already been built, and possibly
    // registered, before the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // A non-owning wrapper around the native class descriptor.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorThresholdSymbolPlan_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorThresholdSymbolPlan_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // A null protocolClass becomes a zero handle through getCPtr.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDoorThresholdSymbolPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepDoorThresholdSymbolPlan createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbDispRepDoorThresholdSymbolPlan ret = null;
    if(mt != null)
    {
      IntPtr stub = CyneNix.AECDbDispRepDoorThresholdSymbolPlan_createObject();
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorThresholdSymbolPlan), stub, true));
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorThresholdSymbolPlan), stub, false) as AECDbDispRepDoorThresholdSymbolPlan;
    }
    else
    {
      // Without a transaction, the caller alone owns the new native object.
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorThresholdSymbolPlan), CyneNix.AECDbDispRepDoorThresholdSymbolPlan_createObject(), true) as AECDbDispRepDoorThresholdSymbolPlan;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepDoorThresholdSymbolPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

  public new void referenceModule() {
    // Hides rather than overrides the base method, so which native function runs depends on the
    // reference's static type.
    CyneNix.AECDbDispRepDoorThresholdSymbolPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The integer status from native code is cast to OdResult without validation.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispRepDoorThresholdSymbolPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDoorThresholdSymbolPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr){
    // Static and taking a raw pointer, so it works without a wrapper instance.
    string ret = CyneNix.AECDbDispRepDoorThresholdSymbolPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
  private object locker = new object();

}

}
