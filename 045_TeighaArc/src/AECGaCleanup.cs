/*
 * Wraps a native cleanup object derived from AECImpObj so .NET code can create it, cast to it,
 * stream it through DXF filers, and read its top and bottom offsets and a middle-point offset.
 * Each method passes the stored native pointer to a CyneNix entry point, then rethrows any
 * exception the native side left pending. createObject and cast check the current
 * MemoryTransaction. With a transaction open, it keeps the owning wrapper and the caller receives
 * a non-owning one. Otherwise the caller's wrapper owns the native object.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {
public class AECGaCleanup : AECImpObj {
  /// <summary>
  /// Pointer typed as this class. The base holds the upcast pointer passed by the constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGaCleanup(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGaCleanup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGaCleanup obj) {
    // A null wrapper maps to a zero handle, so the native side gets a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under a lock, the ownership flag is cleared before the delete and the handle zeroed after. A
  /// repeated call then skips the delete. base.Dispose runs each time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGaCleanup(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public new static AECGaCleanup cast(OdRxObject pObj) {
    MemoryTransaction t = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGaCleanup_cast(OdRxObject.getCPtr(pObj));
    AECGaCleanup retObj = null;
    // The owning wrapper goes to the transaction and the non-owning one is returned, so only the
    // transaction's copy deletes the native object.
    if (t != null)
    {
      t.AddObject((AECGaCleanup)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanup), ret, true));
      retObj = (AECGaCleanup)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanup), ret, false);
    }
    else
    {
      retObj = (AECGaCleanup)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanup), ret, true);
    }
    // Checked after wrapping, so a native error throws even when a wrapper was already made.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof( OdRxClass ), CyneNix.AECGaCleanup_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof( OdRxClass ), CyneNix.AECGaCleanup_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGaCleanup_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGaCleanup createObject() {
    MemoryTransaction t = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGaCleanup_createObject();
    AECGaCleanup retObj = null;
    if (t != null)
    {
      t.AddObject((AECGaCleanup)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanup), ret, true));
      retObj = (AECGaCleanup)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanup), ret, false);
    }
    else
    {
      retObj = (AECGaCleanup)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanup), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECGaCleanup_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGaCleanup_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGaCleanup_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECGaCleanup_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void GetOffsets(out double dTopOffset, out double dBottomOffset) {
    // Both doubles are written through out parameters by the native call. They hold whatever it
    // stored before any pending exception is rethrown.
    CyneNix.AECGaCleanup_GetOffsets(swigCPtr, out dTopOffset, out dBottomOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual bool GetMiddlePointOffset(OdGeVector2d vOffset) {
    // The vector's raw pointer is passed rather than its HandleRef. The bool result comes straight
    // from the native call.
    bool ret = CyneNix.AECGaCleanup_GetMiddlePointOffset(swigCPtr, OdGeVector2d.getCPtr(vOffset).Handle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works on a raw pointer, so no instance is needed to ask for the native class name.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGaCleanup_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
