/*
 * Wraps a native AEC database object so managed code can call it: each method passes the held
 * native pointer to a CyneNix entry point, then rethrows any exception the native side left
 * pending. Methods that return new native objects or ids apply one ownership rule. If a
 * MemoryTransaction is current, an owning wrapper is registered with it and a second, non-owning
 * wrapper is returned. Otherwise the returned wrapper owns the native object. Dispose releases the
 * native object at most once and then lets the base class clear its own handle.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbObject : global::Teigha.TD.OdDbObject {
  /// <summary>
  /// The pointer as passed to the constructor, before the upcast. The base class keeps its own
  /// upcast copy, so each level of the hierarchy calls native code with the pointer it expects.
  /// </summary>
  private HandleRef swigCPtr;
  object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by AECDbObject_SWIGUpcast, while this class
  /// stores the original. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbObject(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle, so native calls can take optional objects without a
  /// separate null check.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so two threads disposing at once cannot both reach the
  /// native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the delete. A later Dispose, including the base
        // class's, therefore cannot free the same native object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbObject(swigCPtr);
        }
        // Zeroing the handle makes any further Dispose skip the native work here. The base Dispose
        // still runs in every case.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks native code for the AEC view of pObj. A null pObj is passed as a zero pointer.
  /// </summary>
  public static AECDbObject cast(global::Teigha.Core.OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawObject = CyneNix.AECDbObject_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbObject managedObject = null;
    // Under a transaction, the transaction holds the owning wrapper and releases the native
    // object. The caller gets a non-owning wrapper over the same pointer, so disposing it frees
    // nothing.
    if (txn != null) {
      txn.AddObject(((AECDbObject)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObject), rawObject, true)));
      managedObject = (AECDbObject)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObject), rawObject, false);
    } else {
      managedObject = (AECDbObject)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObject), rawObject, true);
    }
    // The pending-exception check runs after the wrappers are built and registered. A failing call
    // therefore still leaves its owning wrapper in the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return managedObject;
  }

  /// <summary>
  /// Hides the base class's static desc. The class descriptor is wrapped without ownership, so
  /// disposing it never deletes native data.
  /// </summary>
  public new static global::Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret_val = (global::Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbObject_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Returns the runtime class of the native object, which can be more derived than AECDbObject.
  /// Like desc, it is wrapped without ownership.
  /// </summary>
  public override global::Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret_val = (global::Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbObject_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Unlike the typed helpers, odrxCreateObjectInternal is not given a wrapper type. The result is
  /// returned without ownership and without any transaction registration.
  /// </summary>
  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    global::Teigha.Core.OdRxObject ret_val = Helpers.odrxCreateObjectInternal(CyneNix.AECDbObject_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Builds a new native instance and wraps it under the same transaction ownership rule as cast.
  /// </summary>
  public static AECDbObject createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawObject = CyneNix.AECDbObject_createObject();
    AECDbObject managedObject = null;
    if (txn != null) {
      txn.AddObject(((AECDbObject)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObject), rawObject, true)));
      managedObject = (AECDbObject)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObject), rawObject, false);
    } else {
      managedObject = (AECDbObject)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObject), rawObject, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return managedObject;
  }

  /// <summary>
  /// Virtual, so calls through an AECDbObject reference reach a subclass's native type query.
  /// </summary>
  public virtual ushort GetAECType() {
    ushort ret_val = CyneNix.AECDbObject_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public void referenceModule() {
    CyneNix.AECDbObject_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result code comes back as an int and is cast straight to OdResult without range
  /// checking.
  /// </summary>
  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    int ret_val = CyneNix.AECDbObject_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret_val;
  }

  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbObject_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void subClose() {
    CyneNix.AECDbObject_subClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override global::Teigha.Core.OdResult dwgInFields(global::Teigha.TD.OdDbDwgFiler pFiler) {
    int ret_val = CyneNix.AECDbObject_dwgInFields(swigCPtr, global::Teigha.TD.OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret_val;
  }

  public override void dwgOutFields(global::Teigha.TD.OdDbDwgFiler pFiler) {
    CyneNix.AECDbObject_dwgOutFields(swigCPtr, global::Teigha.TD.OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void dxfOut(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbObject_dxfOut(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void audit(global::Teigha.TD.OdDbAuditInfo pAuditInfo) {
    CyneNix.AECDbObject_audit(swigCPtr, global::Teigha.TD.OdDbAuditInfo.getCPtr(pAuditInfo));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Strings are converted at the native boundary. Each call reads the current native value rather
  /// than a cached copy.
  /// </summary>
  public string GetDescription() {
    string ret_val = CyneNix.AECDbObject_GetDescription(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public void SetDescription(string strDescription) {
    CyneNix.AECDbObject_SetDescription(swigCPtr, strDescription);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The upper bound for GetOverrideByIndex: valid indexes run from 0 to this count minus one.
  /// </summary>
  public uint GetOverrideCount() {
    uint ret_val = CyneNix.AECDbObject_GetOverrideCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// The cast to AECOverride throws InvalidCastException if the helper yields a wrapper of another
  /// type.
  /// </summary>
  public AECOverride GetOverrideByIndex(uint iIndex) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawObject = CyneNix.AECDbObject_GetOverrideByIndex(swigCPtr, iIndex);
    AECOverride managedObject = null;
    if (txn != null) {
      txn.AddObject(((AECOverride)Helpers.odrxCreateObjectInternal(rawObject, true)));
      managedObject = (AECOverride)Helpers.odrxCreateObjectInternal(rawObject, false);
    } else {
      managedObject = (AECOverride)Helpers.odrxCreateObjectInternal(rawObject, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return managedObject;
  }

  /// <summary>
  /// Returns the overrides as one AECImpArray, under the same transaction ownership rule.
  /// </summary>
  public AECImpArray GetOverrides() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawObject = CyneNix.AECDbObject_GetOverrides(swigCPtr);
    AECImpArray managedObject = null;
    if (txn != null) {
      txn.AddObject(((AECImpArray)Helpers.odrxCreateObjectInternal(rawObject, true)));
      managedObject = (AECImpArray)Helpers.odrxCreateObjectInternal(rawObject, false);
    } else {
      managedObject = (AECImpArray)Helpers.odrxCreateObjectInternal(rawObject, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return managedObject;
  }

  /// <summary>
  /// The returned object id is constructed directly rather than through the helpers, but follows
  /// the same owning and non-owning split.
  /// </summary>
  public global::Teigha.TD.OdDbObjectId GetCurrentDispProps(global::Teigha.TD.OdDbObjectId idDispRep) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawObject = CyneNix.AECDbObject_GetCurrentDispProps(swigCPtr, global::Teigha.TD.OdDbObjectId.getCPtr(idDispRep));
    global::Teigha.TD.OdDbObjectId managedObject = null;
    if (txn != null) {
      txn.AddObject(new global::Teigha.TD.OdDbObjectId(rawObject, true));
      managedObject = new global::Teigha.TD.OdDbObjectId(rawObject, false);
    } else {
      managedObject = new global::Teigha.TD.OdDbObjectId(rawObject, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return managedObject;
  }

  /// <summary>
  /// bCopyContents is forwarded unchanged. The overload without it calls a separate native entry
  /// point rather than supplying a default here.
  /// </summary>
  public global::Teigha.TD.OdDbObjectId OverrideDispProps(global::Teigha.TD.OdDbObjectId idDispRep, bool bCopyContents) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawObject = CyneNix.AECDbObject_OverrideDispProps__SWIG_0(swigCPtr, global::Teigha.TD.OdDbObjectId.getCPtr(idDispRep), bCopyContents);
    global::Teigha.TD.OdDbObjectId managedObject = null;
    if (txn != null) {
      txn.AddObject(new global::Teigha.TD.OdDbObjectId(rawObject, true));
      managedObject = new global::Teigha.TD.OdDbObjectId(rawObject, false);
    } else {
      managedObject = new global::Teigha.TD.OdDbObjectId(rawObject, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return managedObject;
  }

  public global::Teigha.TD.OdDbObjectId OverrideDispProps(global::Teigha.TD.OdDbObjectId idDispRep) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawObject = CyneNix.AECDbObject_OverrideDispProps__SWIG_1(swigCPtr, global::Teigha.TD.OdDbObjectId.getCPtr(idDispRep));
    global::Teigha.TD.OdDbObjectId managedObject = null;
    if (txn != null) {
      txn.AddObject(new global::Teigha.TD.OdDbObjectId(rawObject, true));
      managedObject = new global::Teigha.TD.OdDbObjectId(rawObject, false);
    } else {
      managedObject = new global::Teigha.TD.OdDbObjectId(rawObject, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return managedObject;
  }

  /// <summary>
  /// Takes the same display representation id that the getters and OverrideDispProps use.
  /// </summary>
  public void RemoveDispProps(global::Teigha.TD.OdDbObjectId idDispRep) {
    CyneNix.AECDbObject_RemoveDispProps(swigCPtr, global::Teigha.TD.OdDbObjectId.getCPtr(idDispRep));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, taking a raw pointer, so a class name can be read before any wrapper exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret_val = CyneNix.AECDbObject_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }
  /// <summary>
  /// Forwards to drawableType so callers can reach it through this virtual method, which a subclass
  /// may override or hide.
  /// </summary>
  public virtual global::Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
  return drawableType();
  }
}

}
