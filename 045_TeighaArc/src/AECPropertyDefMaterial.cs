/*
 * Wraps a native material property definition object in a managed class. Each method passes the
 * held native pointer to a CyneNix entry point, then checks CyneNix.SWIGPendingException and
 * rethrows any error the native call left pending. cast and createObject choose who owns the new
 * wrapper from the current MemoryTransaction. Dispose deletes the native object only while this
 * wrapper owns it. The accessors read and write a per-index class name and material number, the
 * linked property set definition id and the property definition index, and DXF fields go in and
 * out through a filer.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
public class AECPropertyDefMaterial : AECPropertyDef {
  /// <summary>
  /// Native pointer as this type sees it. The base class is given the upcast pointer instead, so
  /// the two may differ. HandleRef also keeps this wrapper reachable while a native call that
  /// receives it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  private System.Object locker = new System.Object();

  /// <summary>
  /// cMemoryOwn is handed to the base and read back in Dispose as the inherited swigCMemOwn flag,
  /// which decides whether this wrapper deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECPropertyDefMaterial(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECPropertyDefMaterial_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECPropertyDefMaterial obj) {
    // A null wrapper maps to a zero handle, so a native call receives a null pointer instead of
    // the wrapper throwing a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on this object stops two threads that dispose at once from both reaching the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a repeated Dispose never deletes
          // twice. A non-owning wrapper only drops its pointer.
          swigCMemOwn = false;
          CyneNix.delete_AECPropertyDefMaterial(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs on every call, even when the handle was already zero.
      base.Dispose(disposing);
    }
  }

  public new static AECPropertyDefMaterial cast(Teigha.Core.OdRxObject pObj) {
    // When a transaction is active, two wrappers share ptr: an owning one is added to the
    // transaction and a non-owning one is returned. Disposing the returned object therefore never
    // deletes the native object; only the wrapper held by the transaction can. With no
    // transaction, the returned wrapper owns it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECPropertyDefMaterial_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECPropertyDefMaterial ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefMaterial), ptr, true) as AECPropertyDefMaterial);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefMaterial), ptr, false) as AECPropertyDefMaterial;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefMaterial), ptr, true) as AECPropertyDefMaterial;
    }
    // The pending-exception check comes after wrapping, so a native failure surfaces as a managed
    // exception and the new wrapper is not returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the result never deletes it.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDefMaterial_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDefMaterial_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses the untyped factory, and the resulting wrapper does not own the native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECPropertyDefMaterial_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECPropertyDefMaterial createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Follows the same ownership split as cast: owning wrapper to the transaction if one exists,
    // otherwise to the caller.
    IntPtr ptr = CyneNix.AECPropertyDefMaterial_createObject();
    AECPropertyDefMaterial ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefMaterial), ptr, true) as AECPropertyDefMaterial);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefMaterial), ptr, false) as AECPropertyDefMaterial;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefMaterial), ptr, true) as AECPropertyDefMaterial;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECPropertyDefMaterial_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECPropertyDefMaterial_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult with no check that it names a
    // defined member.
    int ret = CyneNix.AECPropertyDefMaterial_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECPropertyDefMaterial_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The count and the per-index accessors below pass their values straight through, with no bounds
  /// check here. Any range rule belongs to the native side.
  /// </summary>
  public uint GetClassCount() {
    uint ret = CyneNix.AECPropertyDefMaterial_GetClassCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetClassCount(uint iSize) {
    CyneNix.AECPropertyDefMaterial_SetClassCount(swigCPtr, iSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetAecClassName(uint iIndex) {
    string ret = CyneNix.AECPropertyDefMaterial_GetAecClassName(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAecClassName(uint iIndex, string strName) {
    CyneNix.AECPropertyDefMaterial_SetAecClassName(swigCPtr, iIndex, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetMaterialByIndex(uint iIndex) {
    uint ret = CyneNix.AECPropertyDefMaterial_GetMaterialByIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaterialByIndex(uint iIndex, uint iId) {
    CyneNix.AECPropertyDefMaterial_SetMaterialByIndex(swigCPtr, iIndex, iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetPropertySetDef() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The returned OdDbObjectId gets the same transaction split: an owning copy goes to the
    // transaction and a non-owning one to the caller.
    IntPtr ptr = CyneNix.AECPropertyDefMaterial_GetPropertySetDef(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPropertySetDef(Teigha.TD.OdDbObjectId idPropertySetDef) {
    CyneNix.AECPropertyDefMaterial_SetPropertySetDef(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetPropertyDefIndex() {
    uint ret = CyneNix.AECPropertyDefMaterial_GetPropertyDefIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPropertyDefIndex(uint iIndex) {
    CyneNix.AECPropertyDefMaterial_SetPropertyDefIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper. The new modifier hides the base version, so a call
  /// through a base-typed reference reaches the base method instead.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECPropertyDefMaterial_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
