/*
 * Wraps a native wall cleanup radius override, a subclass of the wall style override, so .NET code
 * can create or cast to one, get and set its radius and read or write its fields through a DXF
 * filer. Calls pass swigCPtr to matching CyneNix functions and rethrow any error the native side
 * left pending. Native lifetime is governed by the cMemoryOwn flag chosen at wrapping time, with
 * createObject and cast deferring ownership to a current MemoryTransaction.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECWallCleanupRadiusOverride : AECWallStyleOverride {
  /// <summary>
  /// Holds the pointer as this type; the base class keeps the upcast form passed in the
  /// constructor.
  /// </summary>
  internal new HandleRef swigCPtr;
  readonly private object locker = new object();

  /// <summary>
  /// Passing true for cMemoryOwn makes Dispose delete the native override.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECWallCleanupRadiusOverride(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallCleanupRadiusOverride_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECWallCleanupRadiusOverride obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Teardown runs under a lock on this instance; resetting swigCMemOwn first keeps the delete to
    // a single call however often Dispose runs.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECWallCleanupRadiusOverride(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECWallCleanupRadiusOverride cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECWallCleanupRadiusOverride_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECWallCleanupRadiusOverride ret = null;
    // Under a transaction the transaction owns the native object and the caller's wrapper does
    // not; with no transaction the caller's wrapper owns it.
    if (mtr != null)
    {
      mtr.AddObject((AECWallCleanupRadiusOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCleanupRadiusOverride), ptr, true));
      ret = (AECWallCleanupRadiusOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCleanupRadiusOverride), ptr, false);
    }
    else
    {
      ret = (AECWallCleanupRadiusOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCleanupRadiusOverride), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallCleanupRadiusOverride_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // The runtime class is wrapped without ownership and must not be freed through this wrapper.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallCleanupRadiusOverride_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECWallCleanupRadiusOverride_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECWallCleanupRadiusOverride createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECWallCleanupRadiusOverride_createObject();
    AECWallCleanupRadiusOverride ret = null;
    if (mtr != null)
    {
      mtr.AddObject((AECWallCleanupRadiusOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCleanupRadiusOverride), ptr, true));
      ret = (AECWallCleanupRadiusOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCleanupRadiusOverride), ptr, false);
    }
    else
    {
      ret = (AECWallCleanupRadiusOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCleanupRadiusOverride), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECWallCleanupRadiusOverride_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECWallCleanupRadiusOverride_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reading returns the native status as OdResult, while dxfOutFields returns nothing and reports
  /// problems only through the pending-exception check.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECWallCleanupRadiusOverride_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECWallCleanupRadiusOverride_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetRadius() {
    // Returns the radius stored in the native object.
    double ret = CyneNix.AECWallCleanupRadiusOverride_GetRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRadius(double dRadius) {
    // The value goes to native code as is; nothing on the managed side checks its sign or range.
    CyneNix.AECWallCleanupRadiusOverride_SetRadius(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECWallCleanupRadiusOverride_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
