/*
 * Wraps a native door display representation that serves as the shared base for
 * AECDbDispRepDoorNominal, AECDbDispRepDoorPlan50 and AECDbDispRepDoorPlanHekto, and itself
 * derives from AECDbDispRepDoor. Each call passes swigCPtr to a CyneNix entry point, then rethrows
 * any native error left in SWIGPendingException. cast and createObject share one ownership rule
 * tied to the current MemoryTransaction. Dispose forms the middle link of the disposal chain
 * between the derived wrappers and AECDbDispRepDoor.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbDispRepDoorPlan : AECDbDispRepDoor {
  private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// The upcast pointer goes to AECDbDispRepDoor and the original cPtr stays here. The ownership
  /// flag set through the base is the one every level's Dispose reads.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepDoorPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDoorPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a HandleRef holding IntPtr.Zero, so native calls receive a zero pointer rather
  /// than the code throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDoorPlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// When a derived wrapper disposes first, it has already cleared swigCMemOwn. This method then
  /// skips the delete and only zeroes its own handle, so one native object is never deleted twice
  /// along the chain.
  /// </summary>
  protected  override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before delete_AECDbDispRepDoorPlan so no later Dispose repeats the delete.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDoorPlan(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Always reached, even with a zero handle, so AECDbDispRepDoor gets to release its own
      // pointer.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a MemoryTransaction present, the transaction is given the owning wrapper and the caller
  /// receives a non-owning one, so ownership stays with the transaction. Otherwise the caller gets
  /// the sole, owning wrapper.
  /// </summary>
  public static AECDbDispRepDoorPlan cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mgdTransactionObj = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDoorPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepDoorPlan ret = null;
    if(mgdTransactionObj != null)
    {
      mgdTransactionObj.AddObject((AECDbDispRepDoorPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlan), cPtr, true));
      ret = (AECDbDispRepDoorPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlan), cPtr, false);
    }
    else
    {
      ret = (AECDbDispRepDoorPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlan), cPtr, true);
    }
    // A native failure becomes a managed exception here, after the wrapper objects already exist.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership and never deleted through this wrapper.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorPlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native instance is asked for its class, as opposed to desc, which needs no instance.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorPlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper built by odrxCreateObjectInternal.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDoorPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
      
  /// <summary>
  /// Follows the same two-wrapper transaction rule as cast, on a newly created native object.
  /// </summary>
  public static AECDbDispRepDoorPlan createObject() {
    MemoryTransaction mgdTransactionObj = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDoorPlan_createObject();
    AECDbDispRepDoorPlan ret = null;
    if(mgdTransactionObj != null)
    {
      mgdTransactionObj.AddObject((AECDbDispRepDoorPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlan), cPtr, true));
      ret = (AECDbDispRepDoorPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlan), cPtr, false);
    }
    else
    {
      ret = (AECDbDispRepDoorPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlan), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepDoorPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepDoorPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int from native code becomes an OdResult by a plain cast, so any value passes through
  /// unchecked.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepDoorPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDoorPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer and needs no instance, so it can run before any wrapper exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepDoorPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns whatever drawableType() gives. Derived wrappers inherit this and may override it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
