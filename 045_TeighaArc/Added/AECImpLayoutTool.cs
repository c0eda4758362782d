namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Adds style, material and scale access to AECImpGeo. Every call rethrows a pending native
/// exception before returning.
/// </summary>
public class AECImpLayoutTool : AECImpGeo {
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpLayoutTool(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpLayoutTool_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static getCPtr is chosen by compile-time type, so through an AECImpGeo reference the base
  /// method runs instead.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECImpLayoutTool obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpLayoutTool() {
    Dispose();
  }

  /// <summary>
  /// The inherited swigCMemOwn is cleared before the delete, so the AECImpGeo Dispose that runs
  /// next finds nothing owned.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECImpLayoutTool(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECImpLayoutTool_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetDispRepPrefix() {
    string ret = CyneNix.AECImpLayoutTool_GetDispRepPrefix(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void GetMaterialIds(SWIGTYPE_p_std__vectorT_OdUInt16_t aIds) {
    // aIds is passed as its native pointer, so whatever the native call writes lands in the
    // caller's vector.
    CyneNix.AECImpLayoutTool_GetMaterialIds(swigCPtr, SWIGTYPE_p_std__vectorT_OdUInt16_t.getCPtr(aIds));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.TD.OdDbObjectId GetMaterial(ushort iMaterialId) {
    // true makes the returned OdDbObjectId own the native value it wraps, and each call builds a
    // new wrapper.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpLayoutTool_GetMaterial(swigCPtr, iMaterialId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.TD.OdDbObjectId GetStyle() {
    // Same ownership as GetMaterial: each call yields a fresh owning wrapper.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpLayoutTool_GetStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ScaleTo reports failure only through the OdResult. Nothing is thrown unless the native side
  /// left an exception pending.
  /// </summary>
  public virtual Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    int ret = CyneNix.AECImpLayoutTool_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
    CyneNix.AECImpLayoutTool_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SubClose() {
    CyneNix.AECImpLayoutTool_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpLayoutTool_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpLayoutTool_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpLayoutTool_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpLayoutTool_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdRxClass isA() {
    // The cast throws InvalidCastException if a non-null result is not an OdRxClass.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpLayoutTool_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpLayoutTool_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
