/*
 * Wraps a native opening object whose drawing, field update and cache reset all run natively
 * through CyneNix. Each override forwards the stored pointer and then throws any exception the
 * native call left pending. Lifetime follows the usual pattern: cast and createObject give an
 * owning wrapper to the current MemoryTransaction when one exists, otherwise to the caller.
 * Dispose deletes the native object only if this wrapper owns it, then chains to
 * AECDrawOpeningBase.
 */
namespace Teigha.Arc { 
using global::System;
using global::System.Runtime.InteropServices;

using Teigha.Core;

public class AECDrawOpening : AECDrawOpeningBase {
  /// <summary>
  /// Handle to the native object as this class's type, used by every forwarding call below.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Passes the upcast pointer to the base while keeping cPtr itself, so each class level calls
  /// native code with a pointer of its own type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawOpening(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawOpening_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawOpening obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose for a wrapper that was never disposed explicitly; Dispose then suppresses
  /// finalization.
  /// </summary>
  ~AECDrawOpening() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      // Only an owning wrapper deletes; a non-owning one just drops its handle below.
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawOpening(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDrawOpening cast(OdRxObject pObj) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A null pObj becomes a zero handle through getCPtr before it reaches the native cast.
    IntPtr cPtr = CyneNix.AECDrawOpening_cast(OdRxObject.getCPtr(pObj));
    AECDrawOpening ret = null;
    if (mtr != null) {
      mtr.AddObject((AECDrawOpening)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawOpening)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDrawOpening)Helpers.odrxCreateObjectInternal(cPtr, true);
    }

    // The exception is raised after the wrappers exist, so with a transaction open the owning
    // wrapper has already been added to it.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so this wrapper never deletes it.
    OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternal(CyneNix.AECDrawOpening_desc(), false);      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternal(CyneNix.AECDrawOpening_isA(swigCPtr), false);      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawOpening_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawOpening createObject() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawOpening_createObject();
    AECDrawOpening ret = null;
    if (mtr != null) {
      mtr.AddObject((AECDrawOpening)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawOpening)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDrawOpening)Helpers.odrxCreateObjectInternal(cPtr, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drawing is done natively. pGi and both ids go over as raw handles, and a null pGi becomes a
  /// zero handle.
  /// </summary>
  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    CyneNix.AECDrawOpening_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateFields() {
    CyneNix.AECDrawOpening_UpdateFields(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards the cache reset to the native side; this class keeps no managed cache of its own to
  /// clear.
  /// </summary>
  public override void ClearCache() {
    CyneNix.AECDrawOpening_ClearCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}
}
