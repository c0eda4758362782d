/*
 * Wraps a native AECImpWallModStyle derived from AECImpDictRecord and, unlike the wall wrappers,
 * releases the native object itself. Dispose, which the finalizer also reaches, deletes the object
 * once if this wrapper owns it and then defers to the base class. createObject, cast and
 * GetCompCurve wrap returned pointers and register a second wrapper with the current memory
 * transaction when there is one. Every call rethrows any exception the native side left pending.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

public class AECImpWallModStyle : AECImpDictRecord {
  private HandleRef swigCPtr;
  /// <summary>
  /// Lock used only in Dispose, so that two Dispose calls on different threads cannot both reach
  /// the native delete.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base class gets the pointer after AECImpWallModStyle_SWIGUpcast, and swigCPtr keeps the
  /// original, which Dispose later deletes.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECImpWallModStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpWallModStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpWallModStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose when the collector finalizes a wrapper that was never disposed; Dispose
  /// suppresses this finalizer once it has run.
  /// </summary>
  ~AECImpWallModStyle() {
    Dispose();
  }

  public override void Dispose() {
    // The unlocked checks skip the lock for zero or non-owning handles. Both checks are repeated
    // under the lock, so when two threads race here only one reaches delete_AECImpWallModStyle.
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the delete, so a later Dispose sees false and does not
            // delete a second time.
            swigCMemOwn = false;
            CyneNix.delete_AECImpWallModStyle(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle, whether or not this wrapper owned the object, makes any later Dispose
      // skip straight to SuppressFinalize and base.Dispose.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base is disposed after this class's pointer is cleared, and this happens on every call,
    // repeated ones included.
    base.Dispose();
  }

  public static AECImpWallModStyle cast(OdRxObject pObj) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpWallModStyle_cast(OdRxObject.getCPtr(pObj));
    AECImpWallModStyle obj = null;
    // When a transaction is current, the wrapper built with true goes to AddObject and the caller
    // receives one built with false over the same pointer. Without a transaction, the caller's
    // wrapper owns it.
    if (mtr != null)
    {
      mtr.AddObject((AECImpWallModStyle)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpWallModStyle)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      obj = (AECImpWallModStyle)Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpWallModStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpWallModStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECImpWallModStyle_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpWallModStyle createObject() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpWallModStyle_createObject();
    AECImpWallModStyle obj = null;
    if (mtr != null)
    {
      mtr.AddObject((AECImpWallModStyle)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpWallModStyle)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      obj = (AECImpWallModStyle)Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpWallModStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpWallModStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpWallModStyle_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpWallModStyle_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpWallModStyle_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpWallModStyle_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECGeCompCurve2d GetCompCurve() {
    // Follows the same transaction pattern as createObject, but for a curve returned by the native
    // style object.
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpWallModStyle_GetCompCurve(swigCPtr);
    AECGeCompCurve2d obj = null;
    if (mtr != null)
    {
      mtr.AddObject((AECGeCompCurve2d)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECGeCompCurve2d)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      obj = (AECGeCompCurve2d)Helpers.odrxCreateObjectInternal(ret, true);
    // The pending-exception check comes after AddObject, so the transaction keeps the curve
    // wrapper even when this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

}

}
