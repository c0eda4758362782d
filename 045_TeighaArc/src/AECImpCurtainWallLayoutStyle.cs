/*
 * Wraps a native curtain wall layout style with the same handle, ownership and disposal scheme as
 * AECImpCurtainWallLayout. cast and createObject register an extra wrapper with an open
 * MemoryTransaction; desc, isA and queryX do not. Dispose deletes the native object only while
 * swigCMemOwn is set. Beyond filing and runtime class queries, the class offers three
 * default-value getters, each reporting through a bool result and an out double.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

/// <summary>
/// Derives from AECImpGridAssemblyStyle, whose constructor receives the upcast pointer while this
/// class keeps the original pointer in swigCPtr.
/// </summary>
public class AECImpCurtainWallLayoutStyle : AECImpGridAssemblyStyle {
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that keeps an explicit Dispose and the finalizer from both deleting the
  /// native object.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpCurtainWallLayoutStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpCurtainWallLayoutStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpCurtainWallLayoutStyle obj) {
    // Null maps to a zero handle, so a null style can be handed to native calls without a managed
    // exception here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpCurtainWallLayoutStyle() {Dispose();}

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Tested again under the lock because the outer test ran unlocked and another thread may
          // have released the object since.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
          {
            // Cleared before the delete so that any later Dispose, including the finalizer's,
            // skips the delete.
            swigCMemOwn = false;
            CyneNix.delete_AECImpCurtainWallLayoutStyle(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // After this, later Dispose calls skip the block and getCPtr returns a zero handle.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

    public static AECImpCurtainWallLayoutStyle cast(OdRxObject pObj) {
    // Null when no transaction is open; in that case a single wrapper created with true is
    // returned.
    MemoryTransaction mem = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpCurtainWallLayoutStyle_cast(OdRxObject.getCPtr(pObj));
    AECImpCurtainWallLayoutStyle ret = null;
    if(mem != null) {
      // With a transaction, the wrapper passed to AddObject is created with true and the returned
      // one with false, both on the same cPtr.
      mem.AddObject((AECImpCurtainWallLayoutStyle)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpCurtainWallLayoutStyle)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpCurtainWallLayoutStyle)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpCurtainWallLayoutStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

    public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpCurtainWallLayoutStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

    public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECImpCurtainWallLayoutStyle_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

    /// <summary>
    /// Same transaction handling as cast, applied to a newly created native style.
    /// </summary>
    public static AECImpCurtainWallLayoutStyle createObject() {
    MemoryTransaction mem = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpCurtainWallLayoutStyle_createObject();
    AECImpCurtainWallLayoutStyle ret = null;
    if(mem != null) {
      mem.AddObject((AECImpCurtainWallLayoutStyle)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpCurtainWallLayoutStyle)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpCurtainWallLayoutStyle)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpCurtainWallLayoutStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    public void referenceModule() {
    CyneNix.AECImpCurtainWallLayoutStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The int result is cast to OdResult without a range check, as in the layout class.
    int ret = CyneNix.AECImpCurtainWallLayoutStyle_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

    public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpCurtainWallLayoutStyle_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpCurtainWallLayoutStyle_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

    public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpCurtainWallLayoutStyle_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// The bool result comes straight from the native call. As an out parameter, dHeight holds a
    /// value on return whatever that result is.
    /// </summary>
    public bool GetDefaultBaseHeight(out double dHeight) {
    bool ret = CyneNix.AECImpCurtainWallLayoutStyle_GetDefaultBaseHeight(swigCPtr, out dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// Same bool-plus-out shape as GetDefaultBaseHeight, with the value returned in dOffset.
    /// </summary>
    public bool GetDefaultRoofLineOffset(out double dOffset) {
    bool ret = CyneNix.AECImpCurtainWallLayoutStyle_GetDefaultRoofLineOffset(swigCPtr, out dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// Same shape again; a native error is thrown after dOffset has already been assigned by the
    /// call.
    /// </summary>
    public bool GetDefaultFloorLineOffset(out double dOffset) {
    bool ret = CyneNix.AECImpCurtainWallLayoutStyle_GetDefaultFloorLineOffset(swigCPtr, out dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
