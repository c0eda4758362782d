/*
 * Wraps a native wall-interference object, which pairs a smart reference to an interfering object
 * with a shrinkwrap effect. Callers create it or downcast to it, move its fields through DXF
 * filers, and read or replace the referenced object and the effect. Every call forwards the stored
 * handle to a CyneNix entry point and then rethrows any pending native exception. Ownership of the
 * native object depends on whether a MemoryTransaction is current when it is created or cast, and
 * Dispose deletes it only for an owning wrapper.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECWallInterference : AECImpObj {
  /// <summary>
  /// Shadows the base handle. The base holds the upcast pointer, and this field holds the derived
  /// pointer used by the AECWallInterference entry points.
  /// </summary>
  private new HandleRef swigCPtr;
  private new object locker = new object();

  /// <summary>
  /// The ownership flag goes to the base, and Dispose reads it to decide whether to delete.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallInterference(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallInterference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECWallInterference obj) {
    // A null wrapper yields a zero handle instead of an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Clearing swigCMemOwn before delete_AECWallInterference and zeroing the handle after it makes
    // repeated Dispose calls harmless, and base.Dispose is reached on every call.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECWallInterference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECWallInterference cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECWallInterference_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECWallInterference ret = null;
      // When a transaction is current, the owning wrapper is registered with it and a non-owning
      // twin over the same pointer is returned. Otherwise the returned wrapper owns the pointer.
      if (mt != null) {
        mt.AddObject((AECWallInterference)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallInterference), cPtr, true));
        ret = (AECWallInterference)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallInterference), cPtr, false);
      }
      else {
        ret = (AECWallInterference)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallInterference), cPtr, true);
      }
      // Rethrows an error the native call recorded. This happens after the wrapper is built,
      // because the native side does not throw across the boundary.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallInterference_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    // Descriptors from isA and desc are wrapped non-owning, so they are never deleted through
    // these wrappers.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallInterference_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECWallInterference_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static AECWallInterference createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECWallInterference_createObject();
      AECWallInterference ret = null;
      // Same ownership split as cast: the transaction holds the owning wrapper and the caller's
      // copy does not delete.
      if (mt != null) {
        mt.AddObject((AECWallInterference)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallInterference), cPtr, true));
        ret = (AECWallInterference)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallInterference), cPtr, false);
      }
      else {
        ret = (AECWallInterference)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallInterference), cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECWallInterference_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECWallInterference_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECWallInterference_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECWallInterference_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECWallInterference.ShrinkwrapEffect GetShrinkwrapEffect() {
    // The native integer is cast to ShrinkwrapEffect without a range check, so an unlisted number
    // comes through as an unnamed enum value.
    AECWallInterference.ShrinkwrapEffect ret = (AECWallInterference.ShrinkwrapEffect)CyneNix.AECWallInterference_GetShrinkwrapEffect(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetShrinkwrapEffect(AECWallInterference.ShrinkwrapEffect eEffect) {
    // The effect is sent as its integer, so the enum numbers must match what the native side
    // stores.
    CyneNix.AECWallInterference_SetShrinkwrapEffect(swigCPtr, (int)eEffect);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECSmartReference GetInterferenceObject() {
    // The returned smart reference is always created owning and is not registered with any
    // MemoryTransaction, so the caller is responsible for disposing it.
    AECSmartReference ret = new AECSmartReference(CyneNix.AECWallInterference_GetInterferenceObject(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetInterferenceObject(AECSmartReference sref) {
    // Only the handle of sref is passed, and the native side decides whether to copy or keep it.
    CyneNix.AECWallInterference_SetInterferenceObject(swigCPtr, AECSmartReference.getCPtr(sref));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
      // Static and pointer-based, so it works without a wrapper instance.
      string ret = CyneNix.AECWallInterference_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// These numbers travel unchanged across the native boundary in both directions.
  /// </summary>
  public enum ShrinkwrapEffect {
    eIgnore = 0,
    eAdditive = 1,
    eSubtractive= 2
  }

}

}
