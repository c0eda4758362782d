/*
 * Wraps a native multi-view block view definition, forwarding each call through CyneNix using the
 * handle in swigCPtr. After each call it rethrows any exception queued in
 * CyneNix.SWIGPendingException. Methods that return objects choose ownership by the current
 * MemoryTransaction, as AECMvBlockDispRepDef does. An owning wrapper goes to an open transaction
 * and a non-owning one is returned; otherwise the caller owns the result. Instances come from a
 * display representation definition through GetViewDefinitionByIndex or GetViewDefinitions. Each
 * exposes a block id and a visibility state per view direction.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
using Teigha.Core;
using Teigha.TD;

public class AECMvBlockViewDefinition : AECImpObj {
  /// <summary>
  /// Holds the pointer for this derived type, while the base gets the pointer converted by
  /// AECMvBlockViewDefinition_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object or only drops the handle.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECMvBlockViewDefinition(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECMvBlockViewDefinition_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECMvBlockViewDefinition obj) {
    // A null wrapper becomes a zero handle instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is cleared before the delete inside the lock, so repeated or concurrent Dispose
    // calls delete at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECMvBlockViewDefinition(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so later calls pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECMvBlockViewDefinition cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECMvBlockViewDefinition_cast(OdRxObject.getCPtr(pObj));
    AECMvBlockViewDefinition ret = null;
    // The owning wrapper goes to the transaction, and the returned one has cMemoryOwn false, so
    // disposing it keeps the native object alive.
    if (mt != null)
    {
        mt.AddObject((AECMvBlockViewDefinition)Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockViewDefinition), cPtr, true));
        ret = (AECMvBlockViewDefinition)Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockViewDefinition), cPtr, false);
    }
    else
    {
        ret = (AECMvBlockViewDefinition)Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockViewDefinition), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing it never deletes the native class
    // descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECMvBlockViewDefinition_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECMvBlockViewDefinition_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxObject queryX(OdRxClass protocolClass) {
    // The result is wrapped without ownership and is not added to any transaction.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECMvBlockViewDefinition_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECMvBlockViewDefinition createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The new native object follows the same transaction-based ownership split as cast.
    IntPtr cPtr = CyneNix.AECMvBlockViewDefinition_createObject();
    AECMvBlockViewDefinition ret = null;
    if (mt != null)
    {
        mt.AddObject((AECMvBlockViewDefinition)Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockViewDefinition), cPtr, true));
        ret = (AECMvBlockViewDefinition)Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockViewDefinition), cPtr, false);
    }
    else
    {
        ret = (AECMvBlockViewDefinition)Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockViewDefinition), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECMvBlockViewDefinition_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECMvBlockViewDefinition_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native int is cast to OdResult with no range check, so unlisted codes pass through as
    // unnamed values.
    int ret = CyneNix.AECMvBlockViewDefinition_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECMvBlockViewDefinition_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetBlock() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The block id is wrapped with new, but ownership still follows the open transaction as in
    // cast.
    IntPtr cPtr = CyneNix.AECMvBlockViewDefinition_GetBlock(swigCPtr);
    OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBlock(OdDbObjectId idBlock) {
    CyneNix.AECMvBlockViewDefinition_SetBlock(swigCPtr, OdDbObjectId.getCPtr(idBlock));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two overloads reach separate native entry points: _SWIG_0 takes the enum as an int, and
  /// _SWIG_1 takes a vector handle.
  /// </summary>
  public bool IsVisible(OrthographicView eViewDirection) {
    // The enum crosses as its underlying int value of OrthographicView.
    bool ret = CyneNix.AECMvBlockViewDefinition_IsVisible__SWIG_0(swigCPtr, (int)eViewDirection);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsVisible(OdGeVector3d vViewDirection) {
    bool ret = CyneNix.AECMvBlockViewDefinition_IsVisible__SWIG_1(swigCPtr, OdGeVector3d.getCPtr(vViewDirection));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the enum form has a setter, so visibility for an arbitrary vector direction can be
  /// queried but not set here.
  /// </summary>
  public void SetIsVisible(OrthographicView eViewDirection, bool bVisible) {
    CyneNix.AECMvBlockViewDefinition_SetIsVisible(swigCPtr, (int)eViewDirection, bVisible);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and taking a raw pointer, so it can name the native class without a wrapper instance.
    string ret = CyneNix.AECMvBlockViewDefinition_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
