/*
 * Wraps a native display-representation object as a subclass of AECDbDispRepMvBlockRef, so this
 * class and AECDbDispRepMvBlockRef each keep their own HandleRef to the same object. The members
 * that are virtual in the chain (isA, queryX, GetAECType, dxfInFields, dxfOutFields) are
 * overridden, so calls through a base-typed reference still reach this class's CyneNix functions.
 * referenceModule, getRealClassName and vb_drawableType are instead hidden with new. For those,
 * which version runs depends on the static type of the reference.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
public class AECDbDispRepMvBlockRefModel : AECDbDispRepMvBlockRef {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The pointer is upcast here and again inside the AECDbDispRepMvBlockRef constructor, so each
  /// wrapper level gets the pointer form it passes to its own native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMvBlockRefModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMvBlockRefModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMvBlockRefModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Example: an owning wrapper is disposed once. This level deletes and clears swigCMemOwn,
        // and then AECDbDispRepMvBlockRef.Dispose tests the same inherited flag, finds it false
        // and only zeroes its own handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMvBlockRefModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// new static hides the base cast, so AECDbDispRepMvBlockRef.cast and this cast call different
  /// native casts; with a transaction open, this one returns the non-owning wrapper.
  /// </summary>
  public new static AECDbDispRepMvBlockRefModel cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMvBlockRefModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepMvBlockRefModel result;
    if (memoryTr != null) {
      memoryTr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefModel), ret, true) as AECDbDispRepMvBlockRefModel);
      AECDbDispRepMvBlockRefModel autoref = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefModel), ret, false) as AECDbDispRepMvBlockRefModel;
      result = autoref;
    }
    else
      result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefModel), ret, true) as AECDbDispRepMvBlockRefModel;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMvBlockRefModel_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As an override, isA reports through this class's native function even when called via an
  /// AECDbDispRepMvBlockRef or AECDbDispRep reference.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMvBlockRefModel_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMvBlockRefModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDbDispRepMvBlockRefModel createObject() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMvBlockRefModel_createObject();
    AECDbDispRepMvBlockRefModel result;
    if (memoryTr != null) {
      memoryTr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefModel), ret, true) as AECDbDispRepMvBlockRefModel);
      AECDbDispRepMvBlockRefModel autoref = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefModel), ret, false) as AECDbDispRepMvBlockRefModel;
      result = autoref;
    }
    else
      result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefModel), ret, true) as AECDbDispRepMvBlockRefModel;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMvBlockRefModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new rather than override, so code holding an AECDbDispRepMvBlockRef reference calls
  /// the base referenceModule, not this one.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepMvBlockRefModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The status from native DXF reading is cast from int to OdResult unchanged.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepMvBlockRefModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMvBlockRefModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Also hidden with new; being static, it is chosen by the class name written at the call site.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMvBlockRefModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// new virtual starts a fresh virtual slot, so a call through an AECDbDispRepMvBlockRef reference
  /// runs the base method, even though both return drawableType().
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
