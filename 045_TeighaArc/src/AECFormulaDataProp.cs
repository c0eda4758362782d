/*
 * Wraps a native formula-data property object so .NET code can create it, cast to it, stream it
 * through DXF filers, and read or set four values: its data-format id, its property-set-definition
 * id, its property-definition index and its local flag. Each method passes the stored native
 * pointer to a CyneNix entry point, then rethrows any exception the native side left pending. The
 * factory and id-returning methods check the current MemoryTransaction. With a transaction open,
 * an owning wrapper is registered with it and the caller gets a non-owning one. With none open,
 * the caller's wrapper owns the native object.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {
public class AECFormulaDataProp : AECFormulaData {
  /// <summary>
  /// Native pointer typed as this class. The base class holds its own upcast copy, which it
  /// receives from the constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. The base gets the pointer
  /// converted to the base type, while this class keeps the original pointer for its own entry
  /// points.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECFormulaDataProp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECFormulaDataProp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECFormulaDataProp obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // a .NET null dereference happening here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance. The ownership flag is cleared before the native delete and
  /// the handle is zeroed afterwards, so a second Dispose sees a zero handle and deletes nothing.
  /// base.Dispose runs on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECFormulaDataProp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public new static AECFormulaDataProp cast(OdRxObject pObj) {
    MemoryTransaction t = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECFormulaDataProp_cast(OdRxObject.getCPtr(pObj));
    AECFormulaDataProp retObj = null;
    // With a transaction open, two wrappers share one pointer. The owning one goes to the
    // transaction and the non-owning one is returned, so disposing the returned object leaves the
    // native object to the transaction.
    if (t != null)
    {
      t.AddObject((AECFormulaDataProp)Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaDataProp), ret, true));
      retObj = (AECFormulaDataProp)Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaDataProp), ret, false);
    }
    else
    {
      retObj = (AECFormulaDataProp)Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaDataProp), ret, true);
    }
    // The check comes after wrapping, so a native error still throws here even though a wrapper
    // already exists.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing it never deletes the native
    // descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof( OdRxClass ), CyneNix.AECFormulaDataProp_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof( OdRxClass ), CyneNix.AECFormulaDataProp_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The extension object is wrapped without ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECFormulaDataProp_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECFormulaDataProp createObject() {
    MemoryTransaction t = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECFormulaDataProp_createObject();
    AECFormulaDataProp retObj = null;
    if (t != null)
    {
      t.AddObject((AECFormulaDataProp)Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaDataProp), ret, true));
      retObj = (AECFormulaDataProp)Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaDataProp), ret, false);
    }
    else
    {
      retObj = (AECFormulaDataProp)Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaDataProp), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECFormulaDataProp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECFormulaDataProp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECFormulaDataProp_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status arrives as an int and is cast straight to OdResult.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECFormulaDataProp_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetDataFormat() {
    MemoryTransaction t = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECFormulaDataProp_GetDataFormat(swigCPtr);
    // The id wrapper follows the same transaction split as createObject. Only the transaction's
    // copy owns the native id.
    OdDbObjectId retObj = null;
    if (t != null)
    {
      t.AddObject(new OdDbObjectId(ret, true));
      retObj = new OdDbObjectId(ret, false);
    }
    else
    {
      retObj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// The id's pointer is passed through getCPtr, so a null id reaches the native side as a null
  /// pointer.
  /// </summary>
  public void SetDataFormat(OdDbObjectId idFormat) {
    CyneNix.AECFormulaDataProp_SetDataFormat(swigCPtr, OdDbObjectId.getCPtr(idFormat));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetPropertySetDef() {
    MemoryTransaction t = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECFormulaDataProp_GetPropertySetDef(swigCPtr);
    // Same ownership split as GetDataFormat: the transaction, when present, holds the owning id.
    OdDbObjectId retObj = null;
    if (t != null)
    {
      t.AddObject(new OdDbObjectId(ret, true));
      retObj = new OdDbObjectId(ret, false);
    }
    else
    {
      retObj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public void SetPropertySetDef(OdDbObjectId idPropertySetDef) {
    CyneNix.AECFormulaDataProp_SetPropertySetDef(swigCPtr, OdDbObjectId.getCPtr(idPropertySetDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetPropertyDefIndex() {
    uint ret = CyneNix.AECFormulaDataProp_GetPropertyDefIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPropertyDefIndex(uint iIndex) {
    CyneNix.AECFormulaDataProp_SetPropertyDefIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsLocal() {
    bool ret = CyneNix.AECFormulaDataProp_IsLocal(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsLocal(bool bLocal) {
    CyneNix.AECFormulaDataProp_SetIsLocal(swigCPtr, bLocal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works on a raw pointer rather than on an instance, so no wrapper is needed to ask for the
  /// native class name.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECFormulaDataProp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
