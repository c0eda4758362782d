/*
 * Wraps a native area-group definition that derives from a dictionary record, exposing only type
 * identification, casting, creation, and DWG and DXF field input and output. Lifetime handling
 * matches AECImpAreaGroup: a handle of its own type beside the base's upcast handle, a locked
 * one-time delete in Dispose, and transaction-dependent ownership in cast and createObject. Every
 * native call is followed by a pending-exception check that rethrows native errors.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECImpAreaGroupDef : AECImpDictRecord {
  /// <summary>
  /// Handle at this class's own type to the same native object the base holds as a dictionary
  /// record. Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;

  [EditorBrowsable(EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECImpAreaGroupDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECImpAreaGroupDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpAreaGroupDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  private object locker = new object();

  ~AECImpAreaGroupDef() {
    Dispose();
  }

  /// <summary>
  /// The double check under the lock lets only one caller delete the object. Ownership is cleared
  /// first, so base.Dispose finds it already false.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpAreaGroupDef(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static new AECImpAreaGroupDef cast(OdRxObject pObj) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpAreaGroupDef_cast(OdRxObject.getCPtr(pObj));
    AECImpAreaGroupDef ret = null;
    // With a current transaction, the transaction keeps the owning wrapper and the caller receives
    // a non-owning one for the same pointer. Without one, the returned wrapper owns the object.
    if (mtr != null) {
      mtr.AddObject((AECImpAreaGroupDef)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpAreaGroupDef)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpAreaGroupDef)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    // Descriptors and queryX results are wrapped without ownership, so disposing them leaves the
    // native object in place.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpAreaGroupDef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpAreaGroupDef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECImpAreaGroupDef_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECImpAreaGroupDef createObject() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpAreaGroupDef_createObject();
    AECImpAreaGroupDef ret = null;
    if (mtr != null) {
      mtr.AddObject((AECImpAreaGroupDef)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpAreaGroupDef)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpAreaGroupDef)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpAreaGroupDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpAreaGroupDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// DWG and DXF reads return the native status, while the writes return nothing and report failure
  /// only through the pending-exception check.
  /// </summary>
  public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECImpAreaGroupDef_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpAreaGroupDef_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECImpAreaGroupDef_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpAreaGroupDef_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
