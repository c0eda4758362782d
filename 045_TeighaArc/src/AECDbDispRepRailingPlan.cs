/*
 * Wraps the plan variant of the railing display representation on top of the AECDbDispRepRailing
 * wrapper. Each method passes this class's handle to a Plan-specific CyneNix entry point and then
 * throws any exception the native side left pending. Object lifetime depends on the swigCMemOwn
 * flag inherited from the base. cast and createObject set that flag according to whether a memory
 * transaction is active, and Dispose clears it before deleting.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECDbDispRepRailingPlan : Teigha.Arc.AECDbDispRepRailing {
  /// <summary>
  /// Pointer as passed in, unadjusted. The constructor forwards the upcast version to
  /// AECDbDispRepRailing, which keeps that in its own field.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn true means this wrapper is responsible for deleting the native object when
  /// disposed.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepRailingPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRailingPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepRailingPlan obj) {
    // A null wrapper becomes a zero handle, letting callers pass null through to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Holding the instance lock across the whole body also covers the base disposal below.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is shared with AECDbDispRepRailing, so clearing it here stops that base
          // Dispose from deleting the same object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRailingPlan(swigCPtr);
        }
        // After this, the handle test fails on any repeat call and only the base disposal runs.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepRailingPlan cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction transaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The native cast receives the raw pointer of pObj, or zero when pObj is null.
    IntPtr ptr = CyneNix.AECDbDispRepRailingPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepRailingPlan ret = null;
    // Two wrappers over one pointer when a transaction exists: the owning wrapper is added to the
    // transaction, and the caller receives one created with ownership off.
    if (transaction != null) {
      transaction.AddObject(((AECDbDispRepRailingPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan), ptr, true)));
      ret = ((AECDbDispRepRailingPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan), ptr, false));
    }
    else {
      // No transaction: the caller's wrapper owns the native object.
      ret = ((AECDbDispRepRailingPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan), ptr, true));
    }
    // Wrapping happens before this check, so a failed cast still creates wrappers first.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // new hides the base desc(). The descriptor comes back with ownership off.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRailingPlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRailingPlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The object for the protocol class is wrapped without ownership by the untyped helper.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRailingPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors cast's ownership handling for a freshly created native object.
  /// </summary>
  public static new AECDbDispRepRailingPlan createObject() {
    global::Teigha.Core.MemoryTransaction transaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepRailingPlan_createObject();
    AECDbDispRepRailingPlan ret = null;
    if (transaction != null) {
      transaction.AddObject(((AECDbDispRepRailingPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan), ptr, true)));
      ret = ((AECDbDispRepRailingPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan), ptr, false));
    }
    else {
      ret = ((AECDbDispRepRailingPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan), ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // Overrides the virtual base version, so a base-typed reference still reaches this
    // Plan-specific native call.
    ushort ret = CyneNix.AECDbDispRepRailingPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike GetAECType, this hides rather than overrides. The version that runs depends on the
  /// reference's static type.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepRailingPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int status is cast directly to OdResult.
    int ret = CyneNix.AECDbDispRepRailingPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepRailingPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static with a raw pointer, so it does not touch swigCPtr. new hides the base method of the
  /// same name.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepRailingPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Opens a new virtual slot, so AECDbDispRepRailing-typed references keep using the base slot.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}
}
