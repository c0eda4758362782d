/*
 * Exposes a native associative dimension chain object to managed code. Every method passes
 * swigCPtr to a matching CyneNix entry point, then rethrows any exception the native side left
 * pending. Instances come from createObject or cast, which build wrappers through
 * Teigha.Core.Helpers.odrxCreateObjectInternal and also register a wrapper when a memory
 * transaction is open. Apart from runtime type queries and DWG/DXF field filing, it reads the
 * chain's references by count and index and sets them from an anchor.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpAssociativeDimensionChain : AECImpDimensionChain {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpAssociativeDimensionChain(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpAssociativeDimensionChain_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpAssociativeDimensionChain obj) {
    // A null wrapper becomes a zero handle, so a native call receives a null pointer rather than
    // the managed side throwing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;
  private object locker = new object();

/// <summary>
/// Only the base class Dispose runs here; this class declares no finalizer and deletes nothing
/// itself.
/// </summary>
public override void Dispose() {
  base.Dispose();
}

  public static AECImpAssociativeDimensionChain cast(Teigha.Core.OdRxObject pObj) {
  Teigha.Core.MemoryTransaction MemoryTransactionLocal = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECImpAssociativeDimensionChain_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
  AECImpAssociativeDimensionChain wrapper = null;
  // With an open transaction, the wrapper made with the default ownership argument goes to the
  // transaction, and a second wrapper over the same pointer, made with false, is returned to the
  // caller; without a transaction, the default-argument wrapper is returned directly.
  if (MemoryTransactionLocal != null)
  {
      MemoryTransactionLocal.AddObject(wrapper = (AECImpAssociativeDimensionChain)Teigha.Core.Helpers.odrxCreateObjectInternal(ret));
      wrapper = (AECImpAssociativeDimensionChain)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
  }
  else
  {
      wrapper = (AECImpAssociativeDimensionChain)Teigha.Core.Helpers.odrxCreateObjectInternal(ret);
  }
    // A native failure is stored as a pending exception instead of being thrown across the
    // boundary, so this check must come after the native call and before the wrapper is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return wrapper;
}

  /// <summary>
  /// desc fetches the class descriptor without needing an instance, while isA below asks this
  /// instance; both wrap the descriptor with ownership false.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    global::System.IntPtr cPtr = CyneNix.AECImpAssociativeDimensionChain_desc();
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::System.IntPtr cPtr = CyneNix.AECImpAssociativeDimensionChain_isA(swigCPtr);
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned protocol extension is wrapped with ownership false; a null protocolClass reaches
  /// the native side as a zero pointer through getCPtr.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    global::System.IntPtr cPtr = CyneNix.AECImpAssociativeDimensionChain_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    global::Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction path as cast, but the pointer comes from a new native instance
  /// instead of a conversion of pObj.
  /// </summary>
  public static AECImpAssociativeDimensionChain createObject() {
  Teigha.Core.MemoryTransaction MemoryTransactionLocal = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECImpAssociativeDimensionChain_createObject();
  AECImpAssociativeDimensionChain wrapper = null;
  if (MemoryTransactionLocal != null)
  {
      MemoryTransactionLocal.AddObject(wrapper = (AECImpAssociativeDimensionChain)Teigha.Core.Helpers.odrxCreateObjectInternal(ret));
      wrapper = (AECImpAssociativeDimensionChain)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
  }
  else
  {
      wrapper = (AECImpAssociativeDimensionChain)Teigha.Core.Helpers.odrxCreateObjectInternal(ret);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return wrapper;
}

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpAssociativeDimensionChain_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpAssociativeDimensionChain_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is cast to OdResult with no mapping; dxfInFields below
  /// does the same.
  /// </summary>
  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpAssociativeDimensionChain_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpAssociativeDimensionChain_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpAssociativeDimensionChain_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpAssociativeDimensionChain_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Together with GetReferenceByIndex this supports iterating indexes 0 to count minus one; no
  /// managed range check is made on the index.
  /// </summary>
  public uint GetReferenceCount() {
    uint ret = CyneNix.AECImpAssociativeDimensionChain_GetReferenceCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_AECSmartReference GetReferenceByIndex(uint iIndex) {
    // The reference is wrapped with the ownership argument false, the same flag used for the
    // descriptor wrappers above.
    SWIGTYPE_p_AECSmartReference ret = new SWIGTYPE_p_AECSmartReference(CyneNix.AECImpAssociativeDimensionChain_GetReferenceByIndex(swigCPtr, iIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetReferencesFromAnchor(AECDbAnchorToNRef ptrAnchor) {
    // The anchor's pointer is taken through getCPtr, so a null anchor is passed to the native call
    // as a zero pointer.
    CyneNix.AECImpAssociativeDimensionChain_SetReferencesFromAnchor(swigCPtr, AECDbAnchorToNRef.getCPtr(ptrAnchor));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SubClose() {
    CyneNix.AECImpAssociativeDimensionChain_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}
}
