/*
 * Exposes a native AECDbMvBlockRefAnnoScaleContextData object, derived from
 * OdDbAnnotScaleObjectContextData, to managed code. Every call passes the stored handle to a
 * CyneNix entry point and then rethrows any exception the native side left pending. Beyond type
 * queries and DXF filing, it adds DWG reading and writing of the context data and a 3D offset
 * vector that can be read and set. When a MemoryTransaction is current, cast and createObject
 * register an owning wrapper with it and give the caller a non-owning one.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

public class AECDbMvBlockRefAnnoScaleContextData : OdDbAnnotScaleObjectContextData {
    /// <summary>
    /// The base receives the upcast pointer while this class stores the original, so native calls
    /// here get a handle of this exact type; cMemoryOwn decides whether Dispose deletes the native
    /// object.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbMvBlockRefAnnoScaleContextData(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbMvBlockRefAnnoScaleContextData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Handle used by every native call below; zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbMvBlockRefAnnoScaleContextData obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
      lock(this) {
              if(swigCPtr.Handle != IntPtr.Zero) {
          // Ownership is dropped before the delete, so repeating Dispose cannot delete the same
          // native object again.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDbMvBlockRefAnnoScaleContextData(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Called on every Dispose, even when this level did not own the object, so the base clears
        // its handle too.
        base.Dispose(disposing);
      }
  }

  public static new AECDbMvBlockRefAnnoScaleContextData cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbMvBlockRefAnnoScaleContextData_cast(OdRxObject.getCPtr(pObj));
    AECDbMvBlockRefAnnoScaleContextData ret = null;
    // The transaction keeps the owning wrapper and the caller's copy is non-owning, so disposing
    // the returned object leaves release to the transaction.
    if (mt != null) {
      mt.AddObject((AECDbMvBlockRefAnnoScaleContextData)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRefAnnoScaleContextData), ptr, true));
      ret = (AECDbMvBlockRefAnnoScaleContextData)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRefAnnoScaleContextData), ptr, false);
    }
    else { ret = (AECDbMvBlockRefAnnoScaleContextData)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRefAnnoScaleContextData), ptr, true); }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    // The descriptor is wrapped without ownership and is never deleted through this wrapper.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbMvBlockRefAnnoScaleContextData_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbMvBlockRefAnnoScaleContextData_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The extension object found for protocolClass is wrapped without ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbMvBlockRefAnnoScaleContextData_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbMvBlockRefAnnoScaleContextData createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbMvBlockRefAnnoScaleContextData_createObject();
    AECDbMvBlockRefAnnoScaleContextData ret = null;
    if (mt != null) {
      mt.AddObject((AECDbMvBlockRefAnnoScaleContextData)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRefAnnoScaleContextData), ptr, true));
      ret = (AECDbMvBlockRefAnnoScaleContextData)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRefAnnoScaleContextData), ptr, false);
    }
    else { ret = (AECDbMvBlockRefAnnoScaleContextData)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRefAnnoScaleContextData), ptr, true); }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual here rather than override, so it opens a new virtual slot for classes derived
  /// from this one.
  /// </summary>
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECDbMvBlockRefAnnoScaleContextData_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbMvBlockRefAnnoScaleContextData_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbMvBlockRefAnnoScaleContextData_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbMvBlockRefAnnoScaleContextData_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dwgInContextData(OdDbDwgFiler pFiler) {
    // The native status comes back as an int and is cast to OdResult as is.
    int ret = CyneNix.AECDbMvBlockRefAnnoScaleContextData_dwgInContextData(swigCPtr, OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dwgOutContextData(OdDbDwgFiler pFiler) {
    CyneNix.AECDbMvBlockRefAnnoScaleContextData_dwgOutContextData(swigCPtr, OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGeVector3d GetOffset() {
    // The vector is wrapped with ownership false, so disposing it does not delete the native
    // vector.
    OdGeVector3d ret = new OdGeVector3d(CyneNix.AECDbMvBlockRefAnnoScaleContextData_GetOffset(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOffset(OdGeVector3d vOffset) {
    // A null vOffset is passed as a zero handle through getCPtr.
    CyneNix.AECDbMvBlockRefAnnoScaleContextData_SetOffset(swigCPtr, OdGeVector3d.getCPtr(vOffset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so it can name the native class before a wrapper is built.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) { 
   string ret = CyneNix.AECDbMvBlockRefAnnoScaleContextData_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both forwarders use this., so overrides in derived classes are honoured.
  /// </summary>
  public override OdDbObjectContext vb_context() { return this.context(); }
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType () { return this.drawableType(); }
} // AECDbMvBlockRefAnnoScaleContextData

} // namespace
