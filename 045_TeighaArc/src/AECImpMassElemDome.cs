/*
 * Wraps a native dome mass element and forwards each call through CyneNix on the pointer held in
 * swigCPtr, rethrowing any exception the native side left pending. Its shape accessors cover only
 * the radius and ScaleTo, with no height, width or depth. Instances come from the constructor,
 * createObject or cast, and the last two give ownership to an open MemoryTransaction if there is
 * one and otherwise to the returned wrapper. Dispose deletes the native dome once under a lock,
 * only if this wrapper owns it, then zeroes the pointer and calls the base Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;

public class AECImpMassElemDome : AECImpMassElem {
  /// <summary>
  /// Keeps the dome pointer as given, while the base class keeps the AECImpMassElemDome_SWIGUpcast
  /// result.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Lock object used only by Dispose to serialize the delete.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECImpMassElemDome(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemDome_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpMassElemDome obj) {
    // Gives a zero handle for null so native calls see a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

 /// <summary>
 /// The finalizer delegates to Dispose, which frees an owned dome that was never disposed.
 /// </summary>
 ~AECImpMassElemDome() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
        // The second check under the lock ensures only one caller performs the delete. Ownership
        // is cleared before delete_AECImpMassElemDome is called.
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECImpMassElemDome(swigCPtr);
        }
      }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes further Dispose calls skip straight to the base.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static new AECImpMassElemDome cast(OdRxObject pObj) {
    // Example: with a transaction open, cast produces an owning wrapper held by mt and a
    // non-owning wrapper returned to the caller. With none, the single returned wrapper owns the
    // object.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpMassElemDome_cast(OdRxObject.getCPtr(pObj));
    AECImpMassElemDome ret = null;
    if(mt != null) {
      mt.AddObject(((AECImpMassElemDome)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECImpMassElemDome)Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else
      ret = (AECImpMassElemDome)Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdRxClass desc() {
    // The descriptor is wrapped without ownership.
    OdRxClass smartPtr = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemDome_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return smartPtr;
  }

  public override OdRxClass isA() {
    OdRxClass smartPtr = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemDome_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return smartPtr;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The queryX result is wrapped without ownership and is not downcast.
    OdRxObject smartPtr = Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemDome_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return smartPtr;
  }

  public static AECImpMassElemDome createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // New native domes follow the same transaction ownership rule as cast.
    IntPtr cPtr = CyneNix.AECImpMassElemDome_createObject();
    AECImpMassElemDome ret = null;
    if(mt != null) {
      mt.AddObject(((AECImpMassElemDome)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECImpMassElemDome)Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else
      ret = (AECImpMassElemDome)Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassElemDome_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpMassElemDome_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // Native status ints are cast to OdResult here and in dxfInFields and ScaleTo.
    int ret = CyneNix.AECImpMassElemDome_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassElemDome_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpMassElemDome_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassElemDome_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override AECDbMassElem.Type GetType() {
    // The integer from native code is cast directly to AECDbMassElem.Type.
    AECDbMassElem.Type ret = (AECDbMassElem.Type)CyneNix.AECImpMassElemDome_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetRadius() {
    double ret = CyneNix.AECImpMassElemDome_GetRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The radius goes to native code unchanged, and any native error surfaces through the
  /// pending-exception check.
  /// </summary>
  public override void SetRadius(double dRadius) {
    CyneNix.AECImpMassElemDome_SetRadius(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult ScaleTo(OdGeScale3d sScale) {
    // The scale is passed by native pointer and the status is returned as an OdResult.
    int ret = CyneNix.AECImpMassElemDome_ScaleTo(swigCPtr, OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

}

}
