/*
 * Wraps a native display-representation object whose base in .NET is AECDbDispRepSpacePlan, with
 * the usual create, cast, class lookup, protocol query and DXF field methods. Its constructor
 * upcasts once into AECDbDispRepSpacePlan, whose constructor upcasts again into AECDbDispRepSpace,
 * so each level of the chain stores its own view of one native object. Local methods use swigCPtr
 * and then check CyneNix for a pending native exception. Disposal runs down the same chain, and
 * the ownership flag is cleared at the first level that deletes.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECDbDispRepSpacePlan100 : AECDbDispRepSpacePlan {
  /// <summary>
  /// Hides AECDbDispRepSpacePlan's handle, so each level keeps the pointer typed for its own calls.
  /// </summary>
  private new HandleRef swigCPtr;

  private Object locker = new Object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepSpacePlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepSpacePlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECDbDispRepSpacePlan100 obj) {
    // Null maps to a zero handle, which native code receives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Skipped once the handle is zeroed, so repeated Dispose calls only pass through to the base
      // chain.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before deleting, so the AECDbDispRepSpacePlan Dispose that runs next sees
          // swigCMemOwn false and only zeroes its own handle.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepSpacePlan100(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepSpacePlan100 cast(Teigha.Core.OdRxObject pObj) {
    // With a transaction, the transaction holds the owning wrapper and the caller holds a
    // non-owning one. Otherwise the caller's wrapper owns the native object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepSpacePlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepSpacePlan100 ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan100), cPtr, true) as AECDbDispRepSpacePlan100);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan100), cPtr, false) as AECDbDispRepSpacePlan100;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan100), cPtr, true) as AECDbDispRepSpacePlan100;
    }
    // Runs after wrapper creation, so an error can throw after a wrapper has been registered with
    // the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Wrapped with ownership false, so disposing it does not delete the native descriptor.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepSpacePlan100_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Needs the instance handle, so after Dispose it passes a zero handle to native code.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepSpacePlan100_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Non-owning, and untyped because the protocol object can be of any class.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepSpacePlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepSpacePlan100 createObject() {
    // Same ownership split as cast, applied to a freshly created native object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepSpacePlan100_createObject();
    AECDbDispRepSpacePlan100 ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan100), cPtr, true) as AECDbDispRepSpacePlan100);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan100), cPtr, false) as AECDbDispRepSpacePlan100;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan100), cPtr, true) as AECDbDispRepSpacePlan100;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepSpacePlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepSpacePlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Cast directly from the native int, so an unnamed value still becomes an OdResult.
    int ret = CyneNix.AECDbDispRepSpacePlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Returns nothing, so only the pending-exception check reports failure.
    CyneNix.AECDbDispRepSpacePlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // Needs only a raw pointer, and hides the AECDbDispRepSpacePlan version of the same name.
    string ret = CyneNix.AECDbDispRepSpacePlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      // Overridable forwarder that returns drawableType() unless replaced.
      return this.drawableType();
    }

}

}
