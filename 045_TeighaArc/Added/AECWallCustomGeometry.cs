namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper over native custom wall geometry; members forward to CyneNix and rethrow any recorded
/// native error.
/// </summary>
public class AECWallCustomGeometry : AECImpObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, which may differ from cPtr; this level keeps cPtr for its
  /// own calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallCustomGeometry(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallCustomGeometry_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECWallCustomGeometry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This level hooks Dispose(bool) and declares no finalizer, so it runs only when a base path
  /// calls Dispose(bool).
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing ownership first keeps a repeated call from deleting twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECWallCustomGeometry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called even when the handle was already zero, so the base always gets its turn.
      base.Dispose(disposing);
    }
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECWallCustomGeometry_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECWallCustomGeometry_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECWallCustomGeometry_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECWallCustomGeometry_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECWallCustomGeometry_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has no members; values arise only by casting.
  /// </summary>
  public enum OdGiVisualStyleProperties_Operation {

  }
}

}
