/*
 * Gives .NET access to a native interference object. Each call forwards its stored handle to a
 * CyneNix entry point and rethrows any exception the native code left pending. createObject, cast
 * and GetInterferenceObject share one ownership rule: with a memory transaction open, the
 * transaction holds the owning wrapper and the caller gets a non-owning one; otherwise the caller
 * owns the result. The ApplyTo flags and the interference object id are read from native state on
 * each call. Dispose deletes the native object only while this wrapper owns it.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The pointer held here and the upcast pointer held by AECImpObj refer to the same native object,
/// seen as different classes.
/// </summary>
public class AECGaInterference : AECImpObj {
  /// <summary>
  /// Zeroed by Dispose; after that, calls pass a null native pointer.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  /// <summary>
  /// When cMemoryOwn is false, this class never deletes the native object; Dispose only clears the
  /// handle.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGaInterference(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGaInterference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGaInterference obj) {
    // A null wrapper maps to a handle around IntPtr.Zero.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before delete_AECGaInterference. A second Dispose, even one
          // waiting on the lock in another thread, then finds nothing to free.
          swigCMemOwn = false;
          CyneNix.delete_AECGaInterference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction open, the native cast result is wrapped twice: the owning wrapper is kept
  /// by the transaction and the non-owning one is returned.
  /// </summary>
  public static new AECGaInterference cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaInterference_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGaInterference ret = null;
    if(mt != null) {
      mt.AddObject((AECGaInterference) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaInterference), ptr, true));
      ret = (AECGaInterference) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaInterference), ptr, false);
    }
    else {
      ret = (AECGaInterference) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaInterference), ptr, true);
    }
    // The pending native exception is rethrown only after both wrappers exist.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The class description is wrapped without ownership, so disposing it leaves the native
    // description intact.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGaInterference_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGaInterference_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The protocol extension is wrapped untyped and non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGaInterference_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction ownership split as cast, for a newly created native object.
  /// </summary>
  public static new AECGaInterference createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaInterference_createObject();
    AECGaInterference ret = null;
    if(mt != null) {
      mt.AddObject((AECGaInterference) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaInterference), ptr, true));
      ret = (AECGaInterference) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaInterference), ptr, false);
    }
    else {
      ret = (AECGaInterference) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaInterference), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGaInterference_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECGaInterference_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int status is cast straight to OdResult, with no range check.
    int ret = CyneNix.AECGaInterference_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
}

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGaInterference_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetInterferenceObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The id comes back as a native pointer and follows the transaction ownership rule used by
    // createObject.
    IntPtr ptr = CyneNix.AECGaInterference_GetInterferenceObject(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like ApplyToFrames and ApplyToMullions, this flag is fetched from the native object on every
  /// call.
  /// </summary>
  public bool ApplyToInfill() {
    bool ret = CyneNix.AECGaInterference_ApplyToInfill(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ApplyToFrames() {
    bool ret = CyneNix.AECGaInterference_ApplyToFrames(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ApplyToMullions() {
    bool ret = CyneNix.AECGaInterference_ApplyToMullions(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Works from a raw pointer rather than swigCPtr, so no wrapper instance is needed to read the
    // native class name.
    string ret = CyneNix.AECGaInterference_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
