/*
 * Wraps a native anchor that ties an entity to a space boundary, adding an edge index to what
 * AECDbAnchorEntToCurve provides. Wrappers come from cast, createObject or the native-pointer
 * constructor. When a memory transaction is current, cast and createObject give ownership to it.
 * Filing methods pass DWG and DXF filers to native code and convert the int status to OdResult.
 * Each call rethrows a pending native exception.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbAnchorToSpaceBoundary : AECDbAnchorEntToCurve {
  /// <summary>
  /// This type's own native pointer; the base keeps the upcast pointer separately.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbAnchorToSpaceBoundary(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorToSpaceBoundary_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECDbAnchorToSpaceBoundary obj) {
    // A null argument yields a zero handle, which native calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDbAnchorToSpaceBoundary() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Double-checked under the lock. Because swigCMemOwn is cleared before
          // delete_AECDbAnchorToSpaceBoundary, a racing Dispose or the finalizer cannot delete
          // twice.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDbAnchorToSpaceBoundary(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The shared swigCMemOwn is already false here, so the base only releases its own handle
    // state.
    base.Dispose();
  }

  public static AECDbAnchorToSpaceBoundary cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbAnchorToSpaceBoundary_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbAnchorToSpaceBoundary ret = null;
    // For example, inside a transaction two wrappers share cPtr. The owning one belongs to tr, and
    // the returned one has ownership false, so disposing the returned one only clears its handle.
    // Outside a transaction the returned wrapper owns the object.
    if(tr != null)
    {
      tr.AddObject(((AECDbAnchorToSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = (AECDbAnchorToSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECDbAnchorToSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    // Rethrows after the wrappers are built, so a native cast failure reaches the caller as an
    // exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing it never deletes the class
    // descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorToSpaceBoundary_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorToSpaceBoundary_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // queryX results are likewise wrapped without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorToSpaceBoundary_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbAnchorToSpaceBoundary createObject() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbAnchorToSpaceBoundary_createObject();
    AECDbAnchorToSpaceBoundary ret = null;
    // Same ownership split as cast: tr holds the owning wrapper and the caller holds a non-owning
    // one.
    if(tr != null)
    {
      tr.AddObject(((AECDbAnchorToSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = (AECDbAnchorToSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECDbAnchorToSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // Returns the native type code unchanged; no mapping happens on the managed side.
    ushort ret = CyneNix.AECDbAnchorToSpaceBoundary_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAnchorToSpaceBoundary_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult without checking, so callers
    // must inspect it; the two Out methods return nothing.
    int ret = CyneNix.AECDbAnchorToSpaceBoundary_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECDbAnchorToSpaceBoundary_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbAnchorToSpaceBoundary_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorToSpaceBoundary_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static Teigha.TD.OdDbObjectId AttachAnchor(Teigha.TD.OdDbObjectId idEntity, Teigha.TD.OdDbObjectId idSpaceBoundary) {
    // Works on ids alone and returns an owning id wrapper for the native result. A null id
    // argument reaches native code as a null pointer.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbAnchorToSpaceBoundary_AttachAnchor(Teigha.TD.OdDbObjectId.getCPtr(idEntity), Teigha.TD.OdDbObjectId.getCPtr(idSpaceBoundary)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetEdgeIndex() {
    uint ret = CyneNix.AECDbAnchorToSpaceBoundary_GetEdgeIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEdgeIndex(uint iIndex) {
    // Any uint is accepted here; no range check against the boundary's edges happens before the
    // value reaches native code.
    CyneNix.AECDbAnchorToSpaceBoundary_SetEdgeIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}
}
