/*
 * Wraps a native formula-data quantity object so .NET code can create it, cast to it, query its
 * type information and stream it through DXF filers. Each method passes the stored native pointer
 * to a CyneNix entry point, then rethrows any exception the native side left pending. createObject
 * and cast check the current MemoryTransaction. With a transaction open, the transaction keeps the
 * owning wrapper and the caller gets a non-owning one. With none open, the caller's wrapper owns
 * the native object.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {
public class AECFormulaDataQuantity : AECFormulaData {
  /// <summary>
  /// Pointer typed as this class. The base keeps the upcast copy it got from the constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECFormulaDataQuantity(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECFormulaDataQuantity_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECFormulaDataQuantity obj) {
    // A null wrapper yields a zero handle, which the native side receives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under a lock, the ownership flag is cleared before the native delete and the handle is zeroed
  /// after it. A repeated Dispose therefore finds a zero handle and skips the delete. base.Dispose
  /// runs every time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECFormulaDataQuantity(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public new static AECFormulaDataQuantity cast(OdRxObject pObj) {
    MemoryTransaction t = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECFormulaDataQuantity_cast(OdRxObject.getCPtr(pObj));
    AECFormulaDataQuantity retObj = null;
    // Both wrappers share one pointer. Only the copy registered with the transaction owns it, so
    // disposing the returned object does not delete the native object.
    if (t != null)
    {
      t.AddObject((AECFormulaDataQuantity)Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaDataQuantity), ret, true));
      retObj = (AECFormulaDataQuantity)Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaDataQuantity), ret, false);
    }
    else
    {
      retObj = (AECFormulaDataQuantity)Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaDataQuantity), ret, true);
    }
    // Checked after wrapping, so a native error still throws even though a wrapper was built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public static OdRxClass desc() {
    // Descriptor wrapped without ownership, so it is never deleted through this wrapper.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof( OdRxClass ), CyneNix.AECFormulaDataQuantity_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof( OdRxClass ), CyneNix.AECFormulaDataQuantity_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECFormulaDataQuantity_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECFormulaDataQuantity createObject() {
    MemoryTransaction t = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECFormulaDataQuantity_createObject();
    AECFormulaDataQuantity retObj = null;
    if (t != null)
    {
      t.AddObject((AECFormulaDataQuantity)Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaDataQuantity), ret, true));
      retObj = (AECFormulaDataQuantity)Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaDataQuantity), ret, false);
    }
    else
    {
      retObj = (AECFormulaDataQuantity)Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaDataQuantity), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECFormulaDataQuantity_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECFormulaDataQuantity_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECFormulaDataQuantity_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int status is cast directly to OdResult.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECFormulaDataQuantity_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than an instance, so it works before any wrapper exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECFormulaDataQuantity_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
