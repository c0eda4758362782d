/*
 * Wraps a native AECSpaceOverrideCalculationModifier object through a HandleRef and forwards its
 * calls to CyneNix, rethrowing any exception the native side left pending after each call.
 * Instances come from cast or createObject, which decide whether the returned wrapper or the
 * current MemoryTransaction owns the native memory. Dispose frees that memory only through the
 * owning wrapper. Modifiers are counted with GetModifierCount, read with GetModifierByIndex, and
 * edited with AddModifier and RemoveModifier, all by object id. DXF reading and writing pass a
 * filer supplied by the caller to the native object.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSpaceOverrideCalculationModifier : AECOverride {
  /// <summary>
  /// Pointer for this class's own native calls, kept apart from the upcast pointer held by the
  /// base. Dispose zeroes it, so any later call passes IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base is built from the pointer returned by the upcast call, while swigCPtr keeps cPtr
  /// unchanged. cMemoryOwn decides whether Dispose may delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSpaceOverrideCalculationModifier(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSpaceOverrideCalculationModifier_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSpaceOverrideCalculationModifier obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer rather than
    // failing here with a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance. swigCMemOwn is cleared before the delete and the handle is
  /// zeroed afterwards, so a second Dispose skips the native delete. base.Dispose still runs on
  /// every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSpaceOverrideCalculationModifier(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  
  /// <summary>
  /// With a current transaction, two wrappers share ptr: the one handed to mt owns it (true) and
  /// the returned one does not (false), so disposing the result leaves the native object alive.
  /// Without a transaction, the returned wrapper owns ptr.
  /// </summary>
  public static new AECSpaceOverrideCalculationModifier cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECSpaceOverrideCalculationModifier_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSpaceOverrideCalculationModifier ret = null;
    if(mt != null) {
      mt.AddObject((AECSpaceOverrideCalculationModifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceOverrideCalculationModifier), ptr, true));
      ret = (AECSpaceOverrideCalculationModifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceOverrideCalculationModifier), ptr, false);
    }
    else {
      ret = (AECSpaceOverrideCalculationModifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceOverrideCalculationModifier), ptr, true);
    }
    // The wrappers are built, and the owning one is given to mt, before this check. A pending
    // native error is therefore thrown after they exist, and the result is dropped.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public static new Teigha.Core.OdRxClass desc() {
    // Ownership is false, so disposing this descriptor wrapper never deletes the native class
    // object.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSpaceOverrideCalculationModifier_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSpaceOverrideCalculationModifier_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike desc and isA, the helper chooses the wrapper type without being given one. The result
    // is never owned.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSpaceOverrideCalculationModifier_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Applies the same ownership split as cast to a newly created native object.
  /// </summary>
  public static new AECSpaceOverrideCalculationModifier createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECSpaceOverrideCalculationModifier_createObject();
    AECSpaceOverrideCalculationModifier ret = null;
    if(mt != null) {
      mt.AddObject((AECSpaceOverrideCalculationModifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceOverrideCalculationModifier), ptr, true));
      ret = (AECSpaceOverrideCalculationModifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceOverrideCalculationModifier), ptr, false);
    }
    else {
      ret = (AECSpaceOverrideCalculationModifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceOverrideCalculationModifier), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSpaceOverrideCalculationModifier_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public void referenceModule() {
    CyneNix.AECSpaceOverrideCalculationModifier_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result code is cast to OdResult unchanged. A null filer is sent as a zero
    // pointer.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECSpaceOverrideCalculationModifier_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSpaceOverrideCalculationModifier_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  public uint GetModifierCount() {
    uint ret = CyneNix.AECSpaceOverrideCalculationModifier_GetModifierCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// The object id wrapper is built directly over ptr. Under a transaction, mt owns it and the
  /// returned copy does not; otherwise the returned copy owns it. iIndex is passed through with no
  /// range check here.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetModifierByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECSpaceOverrideCalculationModifier_GetModifierByIndex(swigCPtr, iIndex);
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
  
  public void AddModifier(Teigha.TD.OdDbObjectId idModifier) {
    CyneNix.AECSpaceOverrideCalculationModifier_AddModifier(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idModifier));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  public void RemoveModifier(Teigha.TD.OdDbObjectId idModifier) {
    CyneNix.AECSpaceOverrideCalculationModifier_RemoveModifier(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idModifier));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// Works from a raw pointer, not an instance. The new modifier hides the base class's version.
  /// </summary>
  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECSpaceOverrideCalculationModifier_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
} // class AECSpaceOverrideCalculationModifier

} // namespace
