/*
 * Wraps a native anchor object that fixes a railing to a stair, exposing it to .NET through calls
 * into CyneNix. After every native call, the wrapper checks CyneNix.SWIGPendingException and
 * rethrows any error left pending by native code. cast and createObject check for a current
 * MemoryTransaction: if one exists, it receives an owning wrapper and the caller gets a non-owning
 * one; otherwise the caller owns the object. Dispose deletes the native object once, and only when
 * owned. The remaining members get and set justification, side/start/end offsets, automatic
 * placement and a component index.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {
public class AECDbAnchorRailingToStair : AECDbAnchorRailing {
  /// <summary>
  /// Native pointer as this derived type, kept apart from the upcast pointer given to the base
  /// class. Zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cPtr is upcast for the base constructor, while the raw pointer is kept here. cMemoryOwn
  /// decides whether Dispose will delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorRailingToStair(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorRailingToStair_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle instead of throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorRailingToStair obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locked on this so concurrent Dispose calls cannot delete the native object twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
      lock (this) {
        if(swigCPtr.Handle != IntPtr.Zero ) {
          if (swigCMemOwn) {
            // The flag is cleared before delete, so a repeat call cannot delete again.
            swigCMemOwn = false;
            CyneNix.delete_AECDbAnchorRailingToStair(swigCPtr);
          }
          // Zeroed even for non-owning wrappers, which makes later Dispose calls skip this block.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Always runs so the base can release its upcast handle.
        base.Dispose(disposing);
      }
  }

  public static AECDbAnchorRailingToStair cast(OdRxObject pObj) {
    MemoryTransaction _mmTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorRailingToStair_cast(OdRxObject.getCPtr(pObj));
    AECDbAnchorRailingToStair ret = null;
    // Two wrappers share one pointer: the owning one is registered with the transaction, and the
    // returned one does not own it. Without a transaction, the returned wrapper owns the object
    // and its Dispose deletes it.
    if (_mmTransaction != null) {
      _mmTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailingToStair), ptr, true) as AECDbAnchorRailingToStair);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailingToStair), ptr, false) as AECDbAnchorRailingToStair;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailingToStair), ptr, true) as AECDbAnchorRailingToStair;
    }
    // Checked after the wrappers exist, so a throw here leaves the transaction's wrapper
    // registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // Non-owning, so disposing the descriptor wrapper leaves the native class descriptor alone.
    OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbAnchorRailingToStair_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbAnchorRailingToStair_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The wrapper type is picked from the returned object rather than fixed, and the wrapper does
    // not own it.
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorRailingToStair_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as cast.
  /// </summary>
  public static AECDbAnchorRailingToStair createObject() {
    MemoryTransaction _mmTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorRailingToStair_createObject();
    AECDbAnchorRailingToStair ret = null;
    if (_mmTransaction != null) {
      _mmTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailingToStair), ptr, true) as AECDbAnchorRailingToStair);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailingToStair), ptr, false) as AECDbAnchorRailingToStair;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailingToStair), ptr, true) as AECDbAnchorRailingToStair;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorRailingToStair_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAnchorRailingToStair_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The int result is cast to OdResult without a range check.
    int ret = CyneNix.AECDbAnchorRailingToStair_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorRailingToStair_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public JustificationToStair GetJustification() {
    // The stored int is cast to JustificationToStair unchecked, so an unknown value yields an
    // unnamed enum member.
    JustificationToStair ret = (JustificationToStair)CyneNix.AECDbAnchorRailingToStair_GetJustification(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetJustification(JustificationToStair eJustification) {
    // Passed to native code as the enum's int value.
    CyneNix.AECDbAnchorRailingToStair_SetJustification(swigCPtr, (int)eJustification);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The side, start and end offsets are separate native doubles, each with its own getter and
  /// setter, and none is range-checked here.
  /// </summary>
  public double GetSideOffset() {
    double ret = CyneNix.AECDbAnchorRailingToStair_GetSideOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSideOffset(double dOffset) {
    CyneNix.AECDbAnchorRailingToStair_SetSideOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetStartOffset() {
    double ret = CyneNix.AECDbAnchorRailingToStair_GetStartOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStartOffset(double dOffset) {
    CyneNix.AECDbAnchorRailingToStair_SetStartOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetEndOffset() {
    double ret = CyneNix.AECDbAnchorRailingToStair_GetEndOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndOffset(double dOffset) {
    CyneNix.AECDbAnchorRailingToStair_SetEndOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// IsAutomaticPlacement and SetIsAutomaticPlacement read and write the same native flag.
  /// </summary>
  public bool IsAutomaticPlacement() {
    bool ret = CyneNix.AECDbAnchorRailingToStair_IsAutomaticPlacement(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAutomaticPlacement(bool bAutomatic) {
    CyneNix.AECDbAnchorRailingToStair_SetIsAutomaticPlacement(swigCPtr, bAutomatic);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index is a short, so managed callers are limited to its range before the call reaches
  /// native code.
  /// </summary>
  public short GetComponentIndex() {
    short ret = CyneNix.AECDbAnchorRailingToStair_GetComponentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComponentIndex(short iIndex) {
    CyneNix.AECDbAnchorRailingToStair_SetComponentIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base member with new, so the call resolves by the static type used to call it.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbAnchorRailingToStair_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType()
  {
    return drawableType();
  }

}

}
