/*
 * Wraps an unmanaged stair stringer component definition and exposes its settings as get/set pairs
 * that forward straight to CyneNix. Each call passes the held handle and then rethrows any
 * exception the call left pending, so a failing getter or setter raises a managed exception
 * instead of returning. The memory transaction current at createObject or cast decides whether the
 * caller's wrapper or the transaction owns the unmanaged object, and Dispose deletes it only when
 * this wrapper owns it. The nested enums carry the integer codes exchanged with CyneNix.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;


public class AECStairStringerCompDef : AECStairCompDef {
  /// <summary>
  /// Handle to the unmanaged object; HandleRef keeps this wrapper alive while a call using it runs,
  /// and Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECStairStringerCompDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairStringerCompDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECStairStringerCompDef obj) {
    // A null wrapper yields a zero handle, which lets null arguments flow through to CyneNix
    // unchanged.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before deleting so a second Dispose cannot delete again;
          // base.Dispose still runs on every call, inside the same lock.
          swigCMemOwn = false;
          CyneNix.delete_AECStairStringerCompDef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECStairStringerCompDef cast(OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStairStringerCompDef_cast(OdRxObject.getCPtr(pObj));
      AECStairStringerCompDef ret = null;
      
      if(mt != null)
      {
      	// Under an active transaction the owning wrapper is registered with the transaction and
      	// the caller receives a non-owning wrapper over the same pointer, so disposing the
      	// returned object does not delete the unmanaged one.
      	mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairStringerCompDef), cPtr, true) as AECStairStringerCompDef);
      	ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairStringerCompDef), cPtr, false) as AECStairStringerCompDef;
      }
      else
      	ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairStringerCompDef), cPtr, true) as AECStairStringerCompDef;
      
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public new static OdRxClass desc() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECStairStringerCompDef_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides rather than hides, so calls through an AECStairCompDef reference dispatch here;
  /// queryX, GetAECType and the dxf methods below behave the same way.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECStairStringerCompDef_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The result is wrapped without ownership, so disposing it leaves the unmanaged object in
    // place.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECStairStringerCompDef_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECStairStringerCompDef createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStairStringerCompDef_createObject();
      AECStairStringerCompDef ret = null;
      
      if(mt != null)
      {
      	mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairStringerCompDef), cPtr, true) as AECStairStringerCompDef);
      	ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairStringerCompDef), cPtr, false) as AECStairStringerCompDef;
      }
      else
      	ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairStringerCompDef), cPtr, true) as AECStairStringerCompDef;
      
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECStairStringerCompDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECStairStringerCompDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The integer status is cast to OdResult unchecked.
    int ret = CyneNix.AECStairStringerCompDef_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECStairStringerCompDef_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    string ret = CyneNix.AECStairStringerCompDef_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strName) {
    // This wrapper does no checking of its own; the string goes to CyneNix as passed.
    CyneNix.AECStairStringerCompDef_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public StringerType GetStringerType() {
    // The integer from CyneNix is cast to StringerType unchecked, so a code outside 1 to 4 comes
    // back as an unnamed enum value rather than an error.
    StringerType ret = (StringerType)CyneNix.AECStairStringerCompDef_GetStringerType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStringerType(StringerType eType) {
    // The enum is passed as its integer code, for example eSlab as 3; a value such as
    // (StringerType)0 is not rejected here.
    CyneNix.AECStairStringerCompDef_SetStringerType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AlignmentType GetAlignmentType() {
    // Same unchecked cast as the stringer type; eLeft through eJustify come back as 1 through 4.
    AlignmentType ret = (AlignmentType)CyneNix.AECStairStringerCompDef_GetAlignmentType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAlignmentType(AlignmentType eType) {
    CyneNix.AECStairStringerCompDef_SetAlignmentType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public CleanupType GetCleanupType() {
    CleanupType ret = (CleanupType)CyneNix.AECStairStringerCompDef_GetCleanupType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCleanupType(CleanupType eType) {
    // CleanupType codes start at zero, so eCleanup is sent as 0 and eTruncate as 1.
    CyneNix.AECStairStringerCompDef_SetCleanupType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOffset() {
    double ret = CyneNix.AECStairStringerCompDef_GetOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOffset(double dOffset) {
    // Offset, width and the waist and total values below are forwarded without range checks, so
    // zero or negative values reach CyneNix unchanged.
    CyneNix.AECStairStringerCompDef_SetOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetWidth() {
    double ret = CyneNix.AECStairStringerCompDef_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidth(double dWidth) {
    CyneNix.AECStairStringerCompDef_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetFlightWaist() {
    double ret = CyneNix.AECStairStringerCompDef_GetFlightWaist(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFlightWaist(double dWaist) {
    CyneNix.AECStairStringerCompDef_SetFlightWaist(swigCPtr, dWaist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetFlightTotal() {
    double ret = CyneNix.AECStairStringerCompDef_GetFlightTotal(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFlightTotal(double dTotal) {
    CyneNix.AECStairStringerCompDef_SetFlightTotal(swigCPtr, dTotal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetLandingWaist() {
    double ret = CyneNix.AECStairStringerCompDef_GetLandingWaist(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLandingWaist(double dWaist) {
    CyneNix.AECStairStringerCompDef_SetLandingWaist(swigCPtr, dWaist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetLandingTotal() {
    double ret = CyneNix.AECStairStringerCompDef_GetLandingTotal(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLandingTotal(double dTotal) {
    CyneNix.AECStairStringerCompDef_SetLandingTotal(swigCPtr, dTotal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetMaterial() {
    // The id wrapper is created without ownership, so disposing it does not release the unmanaged
    // id.
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECStairStringerCompDef_GetMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaterial(OdDbObjectId id) {
    // A null id becomes a zero handle through getCPtr.
    CyneNix.AECStairStringerCompDef_SetMaterial(swigCPtr, OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Static and given a raw pointer, so it reports a class name without needing a wrapper
    // instance.
    string ret = CyneNix.AECStairStringerCompDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Codes start at 1: eSaddled 1, eHoused 2, eSlab 3, eRamp 4, leaving 0 without a name.
  /// </summary>
  public enum StringerType {
    eSaddled = 1,
    eHoused,
    eSlab,
    eRamp
  }


  /// <summary>
  /// Codes run eLeft 1, eRight 2, eCenter 3, eJustify 4.
  /// </summary>
  public enum AlignmentType {
    eLeft = 1,
    eRight,
    eCenter,
    eJustify
  }


  /// <summary>
  /// No explicit values, so the codes are eCleanup 0 and eTruncate 1.
  /// </summary>
  public enum CleanupType {
    eCleanup,
    eTruncate
  }

}

}
