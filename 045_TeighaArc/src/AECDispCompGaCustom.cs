/*
 * Wraps a native custom display component, extending AECDispCompEnt with its
 * GridAssemblyComponentType, name, custom block and two drawing flags. Every call forwards
 * swigCPtr to a CyneNix entry point and then rethrows any pending native exception. Returned
 * objects follow the base's transaction rule: with a current memory transaction the transaction
 * gets the owning wrapper and the caller a non-owning one; otherwise the caller's wrapper owns the
 * native object.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDispCompGaCustom : AECDispCompEnt {
  /// <summary>
  /// Pointer as this type; AECDispCompEnt and its base hold their own upcast copies, and each
  /// level's Dispose clears only its own.
  /// </summary>
  private HandleRef swigCPtr;
  readonly private object locker = new object ();
  
  /// <summary>
  /// The base receives the pointer converted by AECDispCompGaCustom_SWIGUpcast, and cMemoryOwn is
  /// passed on so the ownership flag lives in the base.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDispCompGaCustom(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDispCompGaCustom_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDispCompGaCustom obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object as this type only when owned, clearing ownership first so the base's
  /// Dispose, called next, finds nothing left to delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDispCompGaCustom(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Casts pObj on the native side; with a current transaction the result is non-owning and its
  /// owning twin is held by the transaction.
  /// </summary>
  public static AECDispCompGaCustom cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDispCompGaCustom_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDispCompGaCustom ret = null;
    if (mt != null)
    {
        mt.AddObject((AECDispCompGaCustom) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (AECDispCompGaCustom), cPtr, true));
        ret = (AECDispCompGaCustom) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (AECDispCompGaCustom), cPtr, false);
    }
    else
        ret = (AECDispCompGaCustom) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (AECDispCompGaCustom), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Class descriptor for this type, wrapped without ownership.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (Teigha.Core.OdRxClass), CyneNix.AECDispCompGaCustom_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (Teigha.Core.OdRxClass), CyneNix.AECDispCompGaCustom_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Extension lookup for protocolClass; the wrapper is non-owning.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDispCompGaCustom_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native instance under the same transaction ownership rule as cast.
  /// </summary>
  public static AECDispCompGaCustom createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDispCompGaCustom_createObject();
    AECDispCompGaCustom ret = null;
    if (mt != null)
    {
        mt.AddObject((AECDispCompGaCustom) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (AECDispCompGaCustom), cPtr, true));
        ret = (AECDispCompGaCustom) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (AECDispCompGaCustom), cPtr, false);
    }
    else
        ret = (AECDispCompGaCustom) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (AECDispCompGaCustom), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDispCompGaCustom_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDispCompGaCustom_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads fields at this level; the native result code is returned as OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDispCompGaCustom_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDispCompGaCustom_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer is cast directly to GridAssemblyComponentType, so unnamed values pass
  /// through unchanged.
  /// </summary>
  public GridAssemblyComponentType GetComponentType() {
    GridAssemblyComponentType ret = (GridAssemblyComponentType)CyneNix.AECDispCompGaCustom_GetComponentType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName() {
    string ret = CyneNix.AECDispCompGaCustom_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the block without naming its type and casts the result to AECGaCustomBlock. With a
  /// current transaction the caller gets a non-owning wrapper; otherwise the returned wrapper owns
  /// the native block.
  /// </summary>
  public AECGaCustomBlock GetCustomBlock() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDispCompGaCustom_GetCustomBlock(swigCPtr);
    AECGaCustomBlock ret = null;
    if (mt != null)
    {
        mt.AddObject((AECGaCustomBlock) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECGaCustomBlock) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
        ret = (AECGaCustomBlock) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read directly from native state on each call.
  /// </summary>
  public bool IsCustomGraphicsDrawn() {
    bool ret = CyneNix.AECDispCompGaCustom_IsCustomGraphicsDrawn(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsGraphicsReplaced() {
    bool ret = CyneNix.AECDispCompGaCustom_IsGraphicsReplaced(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and protected: resolves the native class name for a raw pointer, not for this
  /// instance's swigCPtr.
  /// </summary>
  protected static string getRealClassName (IntPtr ptr) {
    string ret = CyneNix.AECDispCompGaCustom_getRealClassName (ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
