/*
 * Wraps a native ACAECBinRecord database object for managed code. Each method forwards the stored
 * handle to a CyneNix entry point, then rethrows any exception the native side left pending. The
 * constructor, cast and createObject decide which wrapper owns the native object, and Dispose
 * frees it only when this wrapper owns it. DXF and DWG field reading and writing are handed to the
 * native side together with the filer's handle.
 */
namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;

public class ACAECBinRecord : OdDbObject {
  /// <summary>
  /// Pointer to the native object as this class sees it. The base class is given the upcast pointer
  /// instead, and its address may differ from this one.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Keeps the derived pointer here and passes the upcast one to the base, so each level of the
  /// hierarchy calls native code with the pointer type it expects.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public ACAECBinRecord(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.ACAECBinRecord_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(ACAECBinRecord obj) {
    // A null wrapper yields a zero handle, so native calls receive a null pointer instead of this
    // method throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so a second Dispose cannot free the
          // native object twice.
          swigCMemOwn = false;
          CyneNix.delete_ACAECBinRecord(swigCPtr);
        }
        // The handle is zeroed even when the object was not owned, so later calls see no live
        // pointer. base.Dispose runs in every case, including when the handle was already zero.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Casts pObj on the native side and wraps the result. If a MemoryTransaction is current, the
  /// transaction gets an owning wrapper and the caller gets a non-owning one, so the native object
  /// lives until the transaction ends. With no transaction, the caller's wrapper owns it.
  /// </summary>
  public static ACAECBinRecord cast(OdRxObject pObj) {
    MemoryTransaction swigMemTran = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr swigRetPtr = CyneNix.ACAECBinRecord_cast(OdRxObject.getCPtr(pObj));
    ACAECBinRecord swigRet = null;
    if(swigMemTran != null) {
      swigMemTran.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(ACAECBinRecord), swigRetPtr, true) as ACAECBinRecord);
      swigRet = Helpers.odrxCreateObjectInternalUniversal(typeof(ACAECBinRecord), swigRetPtr, false) as ACAECBinRecord;
    } else {
      swigRet = Helpers.odrxCreateObjectInternalUniversal(typeof(ACAECBinRecord), swigRetPtr, true) as ACAECBinRecord;
    }
    // The check comes after wrapping, so a native failure surfaces here even after the transaction
    // has registered its wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return swigRet;
  }

  public static new OdRxClass desc() {
    // Class descriptors are wrapped without ownership, so disposing the result never deletes the
    // native descriptor.
    OdRxClass retObj = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.ACAECBinRecord_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public override OdRxClass isA() {
    OdRxClass retObj = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.ACAECBinRecord_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject retObj = Helpers.odrxCreateObjectInternal(CyneNix.ACAECBinRecord_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Follows the same transaction ownership rule as cast.
  /// </summary>
  public new static ACAECBinRecord createObject() {
    MemoryTransaction swigMemTran = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr swigRetPtr = CyneNix.ACAECBinRecord_createObject();
    ACAECBinRecord swigRet = null;
    if(swigMemTran != null) {
      swigMemTran.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(ACAECBinRecord), swigRetPtr, true) as ACAECBinRecord);
      swigRet = Helpers.odrxCreateObjectInternalUniversal(typeof(ACAECBinRecord), swigRetPtr, false) as ACAECBinRecord;
    } else {
      swigRet = Helpers.odrxCreateObjectInternalUniversal(typeof(ACAECBinRecord), swigRetPtr, true) as ACAECBinRecord;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return swigRet;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.ACAECBinRecord_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.ACAECBinRecord_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast directly to OdResult.
    int ret = CyneNix.ACAECBinRecord_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.ACAECBinRecord_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dwgInFields(OdDbDwgFiler pFiler) {
    int ret = CyneNix.ACAECBinRecord_dwgInFields(swigCPtr, OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dwgOutFields(OdDbDwgFiler pFiler) {
    CyneNix.ACAECBinRecord_dwgOutFields(swigCPtr, OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.ACAECBinRecord_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exposes the inherited drawableType through a virtual method declared here.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
