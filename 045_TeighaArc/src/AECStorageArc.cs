/*
 * Wraps a native arc graphics storage object, giving managed code its arc as an OdGeCircArc3d plus
 * the class, protocol and DXF filing members. Calls go through swigCPtr to CyneNix and then
 * rethrow any pending native exception. createObject and cast set wrapper ownership from the
 * current MemoryTransaction, and Dispose frees the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.TD;
using Teigha.Core;

public class AECStorageArc : AECGraphicsStorage {
  /// <summary>
  /// Pointer as this type sees it; the base class holds the AECStorageArc_SWIGUpcast form.
  /// </summary>
  internal new HandleRef swigCPtr;
  private new object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECStorageArc(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStorageArc_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECStorageArc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locks on the instance so concurrent Dispose calls cannot both reach the delete.
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing ownership before the delete keeps a repeated Dispose from freeing the pointer
        // twice; the zeroed handle then makes later passes skip this block.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECStorageArc(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECStorageArc cast(OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECStorageArc_cast(OdRxObject.getCPtr(pObj));
    AECStorageArc obj = null;
    // With an open transaction, the transaction receives the owning wrapper and the caller a
    // non-owning one over the same pointer; without one, the caller's wrapper owns it.
    if (txn != null)
    {
      txn.AddObject(obj = (AECStorageArc)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageArc), ret, true));
      obj = (AECStorageArc)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageArc), ret, false);
    }
    else
    {
      obj = (AECStorageArc)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageArc), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public new static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECStorageArc_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECStorageArc_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECStorageArc_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECStorageArc createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECStorageArc_createObject();
    AECStorageArc obj = null;
    // Same ownership rule as cast.
    if (txn != null)
    {
      txn.AddObject(obj = (AECStorageArc)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageArc), ret, true));
      obj = (AECStorageArc)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageArc), ret, false);
    }
    else
    {
      obj = (AECStorageArc)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageArc), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECStorageArc_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECStorageArc_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast to OdResult unchecked.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECStorageArc_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECStorageArc_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGeCircArc3d GetArc() {
    // The arc is wrapped with true as its second argument, the flag the constructors here treat as
    // memory ownership, so disposing the returned arc concerns its own native pointer.
    OdGeCircArc3d ret = new OdGeCircArc3d(CyneNix.AECStorageArc_GetArc(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and given a raw pointer, so no wrapper is needed to learn the class name.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECStorageArc_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
