/*
 * Wraps an unmanaged wall plan display representation in a managed class derived from
 * AECDbDispRepWall. The constructor gives the base class an upcast pointer and keeps the original
 * in swigCPtr for the calls made here. Each call passes that handle to a CyneNix function, then
 * throws any exception CyneNix.SWIGPendingException holds as pending. cast and createObject share
 * one ownership rule built around the current MemoryTransaction, and Dispose releases this layer's
 * handle before the base class releases its own.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepWallPlan : AECDbDispRepWall {
  /// <summary>
  /// Handle used for this class's own calls, separate from the upcast pointer the base holds;
  /// Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWallPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWallPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepWallPlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock makes the test, the delete and the reset one step, so two Dispose calls at once
    // delete the object at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Cleared before the delete, so a later Dispose finds no ownership and skips it.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWallPlan(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepWallPlan cast(Teigha.Core.OdRxObject pObj) { 
    // With a transaction active, two wrappers share cPtr: the owning one goes to the transaction
    // and a non-owning one is returned, so only the transaction's wrapper deletes the object on
    // Dispose. With none, the caller gets the owning wrapper.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepWallPlan ret = null;
    if (transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan), cPtr, true) as AECDbDispRepWallPlan);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan), cPtr, false) as AECDbDispRepWallPlan;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan), cPtr, true) as AECDbDispRepWallPlan;
    // Checked after the wrappers are built, so on a pending exception the result is dropped while
    // any wrapper added to the transaction stays there.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  /// <summary>
  /// Ownership false: disposing the returned class descriptor does not delete it.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() { Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWallPlan_desc(), false) as Teigha.Core.OdRxClass; if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public override Teigha.Core.OdRxClass isA() { Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWallPlan_isA(swigCPtr), false) as Teigha.Core.OdRxClass; if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) { Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWallPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public static AECDbDispRepWallPlan createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallPlan_createObject();
    AECDbDispRepWallPlan ret = null;
    if (transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan), cPtr, true) as AECDbDispRepWallPlan);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan), cPtr, false) as AECDbDispRepWallPlan;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan), cPtr, true) as AECDbDispRepWallPlan;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  public override ushort GetAECType() { ushort ret = CyneNix.AECDbDispRepWallPlan_GetAECType(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void referenceModule() { CyneNix.AECDbDispRepWallPlan_referenceModule(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// The int from CyneNix is cast to OdResult as is, with no range check.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) { int ret = CyneNix.AECDbDispRepWallPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return (Teigha.Core.OdResult)ret; }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) { CyneNix.AECDbDispRepWallPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  protected static string getRealClassName(IntPtr ptr) { string ret = CyneNix.AECDbDispRepWallPlan_getRealClassName(ptr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  /// <summary>
  /// Declared new, so a call through a base-typed reference reaches the base's member; this one
  /// forwards to drawableType.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}

}
