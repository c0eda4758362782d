namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Thin wrapper whose members all forward to CyneNix entry points through swigCPtr, rethrowing any
/// recorded native error straight after each call.
/// </summary>
public class AECImpOpenFiller : AECImpGeo {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer from the upcast call, which may differ from cPtr; this level keeps
  /// cPtr for its own calls. cMemoryOwn decides whether Dispose deletes.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpOpenFiller(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpOpenFiller_SWIGUpcast(cPtr), cMemoryOwn) {
    // Pairing the pointer with this keeps the wrapper reachable while a native call is using it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECImpOpenFiller obj) {
    // A null wrapper becomes a zero pointer, so the native side receives null rather than the
    // caller getting a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose; once the handle is zero, a later call skips the delete at this
  /// level.
  /// </summary>
  ~AECImpOpenFiller() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before deleting, so a second Dispose from the finalizer or
          // another thread cannot delete twice.
          swigCMemOwn = false;
          CyneNix.delete_AECImpOpenFiller(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the base level always clears its own upcast
      // pointer.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECImpOpenFiller_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdResult GetAnchorExtents(Teigha.Core.OdGeExtents3d extResult) {
    int ret = CyneNix.AECImpOpenFiller_GetAnchorExtents(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(extResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The status is cast unchecked; unnamed codes come through unchanged.
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void GetMaterialIds(SWIGTYPE_p_std__vectorT_OdUInt16_t aIds) {
    // Returns nothing; any ids arrive through aIds.
    CyneNix.AECImpOpenFiller_GetMaterialIds(swigCPtr, SWIGTYPE_p_std__vectorT_OdUInt16_t.getCPtr(aIds));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.TD.OdDbObjectId GetMaterial(ushort iMaterialId) {
    // The id wrapper is built as owner of the native value returned here.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpOpenFiller_GetMaterial(swigCPtr, iMaterialId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.TD.OdDbObjectId GetStyle() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpOpenFiller_GetStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdResult Resize(Teigha.FacetModeler.Contour2D rCellContour) {
    int ret = CyneNix.AECImpOpenFiller_Resize(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rCellContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
    CyneNix.AECImpOpenFiller_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SubClose() {
    CyneNix.AECImpOpenFiller_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpOpenFiller_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpOpenFiller_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpOpenFiller_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpOpenFiller_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpOpenFiller_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // A null protocolClass is sent as a zero pointer.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpOpenFiller_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
