/*
 * Wraps a native point style, built on the marker style wrapper, and exposes its display mode,
 * elevation and scale factor. It also gives the same creation, casting, DXF filing and disposal
 * steps as the other wrappers. Every accessor passes the stored handle to CyneNix and rethrows any
 * pending native error before it returns. Objects made by cast or createObject belong to the
 * current memory transaction if there is one, and otherwise to the returned wrapper. Dispose
 * deletes the native object at most once, and only when this wrapper owns it.
 */
namespace Teigha.Civil { 

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECCDbPointStyle : AECCDbMarkerStyle {
  /// <summary>
  /// Pointer for this class's view of the object; the base class keeps the upcast pointer
  /// separately.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECCDbPointStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbPointStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbPointStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCDbPointStyle() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Checking ownership again under the lock and clearing it before the delete means only
          // one of two racing Dispose calls frees the native object.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCDbPointStyle(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static new AECCDbPointStyle cast(OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECCDbPointStyle_cast(OdRxObject.getCPtr(pObj));
    AECCDbPointStyle ret = null;
    // The transaction receives the owning wrapper and the caller a non-owning twin, so disposing
    // the returned object does not delete the native one; with no transaction the caller's wrapper
    // owns it.
    if (txn != null) {
      txn.AddObject(ret = (AECCDbPointStyle)Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECCDbPointStyle)Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else {
      ret = ((AECCDbPointStyle)Helpers.odrxCreateObjectInternal(pRet, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    // The descriptor wrapper never owns the native class object.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPointStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPointStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPointStyle_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCDbPointStyle createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECCDbPointStyle_createObject();
    AECCDbPointStyle ret = null;
    if (txn != null) {
      txn.AddObject(ret = (AECCDbPointStyle)Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECCDbPointStyle)Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else {
      ret = ((AECCDbPointStyle)Helpers.odrxCreateObjectInternal(pRet, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbPointStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECCDbPointStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status int is cast to OdResult, so a failed read comes back as this value unless
    // CyneNix also marked an error pending.
    OdResult ret = (OdResult)CyneNix.AECCDbPointStyle_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECCDbPointStyle_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public PointDisplayMode GetDisplayMode() {
    // The native int is cast straight to the enum, and C# allows this for any value, including one
    // that matches no PointDisplayMode member.
    int ret = CyneNix.AECCDbPointStyle_GetDisplayMode(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (PointDisplayMode)ret;
  }

  public void SetDisplayMode(PointDisplayMode iDispMode) {
    CyneNix.AECCDbPointStyle_SetDisplayMode(swigCPtr, (int)iDispMode);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetElevation() {
    double ret = CyneNix.AECCDbPointStyle_GetElevation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetElevation(double dElevation) {
    // Setters forward the value unchanged, with no range check on this side.
    CyneNix.AECCDbPointStyle_SetElevation(swigCPtr, dElevation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetScaleFactor() {
    double ret = CyneNix.AECCDbPointStyle_GetScaleFactor(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetScaleFactor(double dScaleFact) {
    CyneNix.AECCDbPointStyle_SetScaleFactor(swigCPtr, dScaleFact);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
