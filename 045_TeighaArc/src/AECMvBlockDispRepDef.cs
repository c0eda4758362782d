/*
 * Wraps a native multi-view block display representation definition behind a managed class. Each
 * call goes through CyneNix using the handle in swigCPtr, then rethrows any exception queued in
 * CyneNix.SWIGPendingException during that call. Methods that return objects choose ownership by
 * the current MemoryTransaction. With one open, an owning wrapper is handed to the transaction and
 * a non-owning wrapper is returned; without one, the caller gets the owning wrapper. The class
 * exposes a display representation id and a set of view definitions, read by count and index or as
 * one array.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
using Teigha.Core;
using Teigha.TD;

public class AECMvBlockDispRepDef : AECImpObj {
  /// <summary>
  /// Keeps the pointer for this derived type, while the base receives the pointer converted by
  /// AECMvBlockDispRepDef_SWIGUpcast, so both address the same native object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object or only drops the handle.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECMvBlockDispRepDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECMvBlockDispRepDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECMvBlockDispRepDef obj) {
    // A null wrapper maps to a zero handle, so callers can pass null without a
    // NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock keeps two Dispose calls from both deleting. swigCMemOwn is cleared before the
    // delete, so a repeat call skips it.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECMvBlockDispRepDef(swigCPtr);
        }
        // The handle is zeroed for owning and non-owning wrappers alike, so any later call through
        // this instance passes a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECMvBlockDispRepDef cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECMvBlockDispRepDef_cast(OdRxObject.getCPtr(pObj));
    AECMvBlockDispRepDef ret = null;
    // With an open transaction, two wrappers share cPtr. The owning one goes to the transaction,
    // and the returned one has cMemoryOwn false, so disposing it leaves the native object alone.
    if (mt != null)
    {
        mt.AddObject((AECMvBlockDispRepDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockDispRepDef), cPtr, true));
        ret = (AECMvBlockDispRepDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockDispRepDef), cPtr, false);
    }
    else
    {
        ret = (AECMvBlockDispRepDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockDispRepDef), cPtr, true);
    }
    // The check runs after wrapping, so an error queued by the native cast is thrown even though
    // the wrappers above were already built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
    // never deletes the native descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECMvBlockDispRepDef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECMvBlockDispRepDef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxObject queryX(OdRxClass protocolClass) {
    // Unlike cast, the result is wrapped with ownership false and is not registered with any
    // transaction.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECMvBlockDispRepDef_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECMvBlockDispRepDef createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Follows the same ownership split as cast. The new native object is owned by the
    // transaction's wrapper when one is open, otherwise by the returned wrapper.
    IntPtr cPtr = CyneNix.AECMvBlockDispRepDef_createObject();
    AECMvBlockDispRepDef ret = null;
    if (mt != null)
    {
        mt.AddObject((AECMvBlockDispRepDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockDispRepDef), cPtr, true));
        ret = (AECMvBlockDispRepDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockDispRepDef), cPtr, false);
    }
    else
    {
        ret = (AECMvBlockDispRepDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockDispRepDef), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECMvBlockDispRepDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECMvBlockDispRepDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native int is cast to OdResult without a range check, so an unlisted code arrives as an
    // unnamed enum value.
    int ret = CyneNix.AECMvBlockDispRepDef_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECMvBlockDispRepDef_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetDisplayRepresentation() {
    // The id is wrapped with new rather than the Helpers factory, but ownership still follows the
    // open transaction as in cast.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECMvBlockDispRepDef_GetDisplayRepresentation(swigCPtr);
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

  public void SetDisplayRepresentation(OdDbObjectId idDispRep) {
    CyneNix.AECMvBlockDispRepDef_SetDisplayRepresentation(swigCPtr, OdDbObjectId.getCPtr(idDispRep));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetViewDefinitionCount() {
    // Pairs with GetViewDefinitionByIndex for index-based iteration over the view definitions.
    uint ret = CyneNix.AECMvBlockDispRepDef_GetViewDefinitionCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECMvBlockViewDefinition GetViewDefinitionByIndex(uint iIndex) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The wrapped pointer is cast to AECMvBlockViewDefinition, so a native object of another type
    // makes the C# cast throw InvalidCastException.
    IntPtr cPtr = CyneNix.AECMvBlockDispRepDef_GetViewDefinitionByIndex(swigCPtr, iIndex);
    AECMvBlockViewDefinition ret = null;
    if (mt != null)
    {
        mt.AddObject((AECMvBlockViewDefinition)Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECMvBlockViewDefinition)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
        ret = (AECMvBlockViewDefinition)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECImpArray GetViewDefinitions() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Returns the whole collection as one AECImpArray under the same transaction ownership rule,
    // as an alternative to indexed access.
    IntPtr cPtr = CyneNix.AECMvBlockDispRepDef_GetViewDefinitions(swigCPtr);
    AECImpArray ret = null;
    if (mt != null)
    {
        mt.AddObject((AECImpArray)Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECImpArray)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
        ret = (AECImpArray)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and taking a raw pointer, so it can report the native class name without a wrapper
    // instance.
    string ret = CyneNix.AECMvBlockDispRepDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
