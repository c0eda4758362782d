/*
 * Wraps a native override object that keeps a list of modifier object ids. The list is built
 * through AddModifier and RemoveModifier and read through GetModifierCount and GetModifierByIndex.
 * It overrides the AECOverride type code and the DWG and DXF filing calls, forwarding each to
 * CyneNix with the filer's handle. Creation, casting and disposal use the same transaction-based
 * ownership as the other wrappers, and every call rethrows any pending native exception.
 */
namespace Teigha.Arc {
using global::System;
using global::System.Runtime.InteropServices;
using Teigha.Core;

/// <summary>
/// Derives from AECOverride, so the overrides below take effect wherever an AECOverride reference
/// is used.
/// </summary>
public class AECOverrideCalculationModifier : AECOverride {
  private HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// The upcast pointer goes to AECOverride, and swigCPtr keeps the pointer to this derived type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECOverrideCalculationModifier(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECOverrideCalculationModifier_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECOverrideCalculationModifier obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  ~AECOverrideCalculationModifier() {
    Dispose();
  }

  /// <summary>
  /// The double check under the lock ensures only one caller deletes the native object; the handle
  /// is zeroed either way.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
          lock(locker) {
            if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECOverrideCalculationModifier(swigCPtr);
            }
          }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Returns a non-owning wrapper when a transaction is current (the transaction holds the owning
  /// one), otherwise an owning one.
  /// </summary>
  static public new AECOverrideCalculationModifier cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction _mgdMemTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECOverrideCalculationModifier_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECOverrideCalculationModifier unmanaged = null;
    if (_mgdMemTr != null) {
      _mgdMemTr.AddObject(((AECOverrideCalculationModifier)Helpers.odrxCreateObjectInternal(smartPtr, true)));
      unmanaged = ((AECOverrideCalculationModifier)Helpers.odrxCreateObjectInternal(smartPtr, false));
    } else {
      unmanaged = ((global::Teigha.Arc.AECOverrideCalculationModifier)Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return unmanaged;

  }

  static public new Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret = ((global::Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECOverrideCalculationModifier_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = ((global::Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECOverrideCalculationModifier_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = (Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECOverrideCalculationModifier_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  static public AECOverrideCalculationModifier createObject() {
    MemoryTransaction _mgdMemTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECOverrideCalculationModifier_createObject();
    AECOverrideCalculationModifier unmanaged = null;
    if (_mgdMemTr != null) {
      _mgdMemTr.AddObject(((AECOverrideCalculationModifier)Helpers.odrxCreateObjectInternal(smartPtr, true)));
      unmanaged = ((AECOverrideCalculationModifier)Helpers.odrxCreateObjectInternal(smartPtr, false));
    } else {
      unmanaged = ((global::Teigha.Arc.AECOverrideCalculationModifier)Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return unmanaged;

  }

  /// <summary>
  /// The type code is read from native code each time; nothing is cached here.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECOverrideCalculationModifier_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECOverrideCalculationModifier_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status comes back as an int and is cast to OdResult; a C# enum cast keeps values
  /// that match no named member unchanged.
  /// </summary>
  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECOverrideCalculationModifier_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writing has no status result, so native failures show up only through the pending-exception
  /// rethrow.
  /// </summary>
  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECOverrideCalculationModifier_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same pattern as the DWG read: int status cast to OdResult, with pending exceptions rethrown
  /// first.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECOverrideCalculationModifier_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECOverrideCalculationModifier_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Use with GetModifierByIndex: a count of 3 means indices 0, 1 and 2. The count is read fresh on
  /// each call, so it reflects earlier Add and Remove calls.
  /// </summary>
  public uint GetModifierCount() {
    uint ret = CyneNix.AECOverrideCalculationModifier_GetModifierCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the node's GetObjectId, the returned id is built with ownership true, so disposing it
  /// frees its native copy.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetModifierByIndex(uint iIndex) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECOverrideCalculationModifier_GetModifierByIndex(swigCPtr, iIndex), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The id is only borrowed through getCPtr, so the caller keeps ownership of idModifier.
  /// </summary>
  public void AddModifier(Teigha.TD.OdDbObjectId idModifier) {
    CyneNix.AECOverrideCalculationModifier_AddModifier(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idModifier));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The id to remove is passed by handle; what happens with an id not in the list is decided
  /// natively.
  /// </summary>
  public void RemoveModifier(Teigha.TD.OdDbObjectId idModifier) {
    CyneNix.AECOverrideCalculationModifier_RemoveModifier(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idModifier));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}
}
