/*
 * Wraps a native extrusion mass element, which has width, depth, height and a profile given either
 * as a database id or as an embedded profile object. Each member forwards to a CyneNix entry point
 * with the stored native handle. After each call, any exception the native side left pending is
 * thrown in managed code. Dispose deletes the native object only while this wrapper owns it.
 * Methods that return new objects (cast, createObject, GetEmbeddedProfile) give ownership to the
 * current MemoryTransaction if one exists and otherwise to the caller.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpMassElemExtrusion : AECImpMassElem {
  /// <summary>
  /// Pointer to the extrusion element itself. The base class is built from an upcast pointer, so
  /// the two handles can differ.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpMassElemExtrusion(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemExtrusion_SWIGUpcast(cPtr), cMemoryOwn) {
    // The ownership flag goes to the base, which keeps it as swigCMemOwn. This wrapper reads and
    // clears that flag in Dispose.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpMassElemExtrusion obj) {
    // A null wrapper maps to a zero handle, so a null argument reaches the native call as a null
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpMassElemExtrusion() {
    // Because the finalizer calls Dispose, an owning wrapper that is never disposed still frees
    // its native object when it is collected.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Double-checked under the lock so that concurrent Dispose calls, or the finalizer
          // together with an explicit call, delete the native object at most once. The flag is
          // cleared before the delete.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassElemExtrusion(swigCPtr);
          }
        }
      }
      swigCMemOwn = false;
      // The handle is reset whether or not this wrapper owned the object, so a disposed wrapper
      // holds no dangling pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// If a transaction is current, an owning wrapper is registered with it and a second, non-owning
  /// wrapper over the same pointer is returned. Disposing the returned object then leaves the
  /// native object alive until the transaction releases it.
  /// </summary>
  public static new AECImpMassElemExtrusion cast(Teigha.Core.OdRxObject pObj) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr cPtr = CyneNix.AECImpMassElemExtrusion_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); AECImpMassElemExtrusion ret = null; if(mt != null) { mt.AddObject((AECImpMassElemExtrusion)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)); ret = (AECImpMassElemExtrusion)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); } else { ret = (AECImpMassElemExtrusion)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  /// <summary>
  /// Descriptors are wrapped as non-owning, so disposing the result does not delete the shared
  /// class object.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() { Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemExtrusion_desc(), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  public override Teigha.Core.OdRxClass isA() { Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemExtrusion_isA(swigCPtr), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The extension object found for protocolClass is returned without ownership.
    IntPtr cPtr = CyneNix.AECImpMassElemExtrusion_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)); Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native extrusion and applies the same transaction-or-caller ownership rule as
  /// cast.
  /// </summary>
  public static AECImpMassElemExtrusion createObject() { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr cPtr = CyneNix.AECImpMassElemExtrusion_createObject(); AECImpMassElemExtrusion ret = null; if(mt != null) { mt.AddObject((AECImpMassElemExtrusion)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)); ret = (AECImpMassElemExtrusion)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); } else { ret = (AECImpMassElemExtrusion)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassElemExtrusion_GetAECType(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpMassElemExtrusion_referenceModule(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native status comes back as an int and is converted to OdResult, so a failed read is
    // reported rather than thrown.
    int ret = CyneNix.AECImpMassElemExtrusion_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassElemExtrusion_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpMassElemExtrusion_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassElemExtrusion_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the mass element kind as an AECDbMassElem.Type, not the runtime System.Type.
  /// </summary>
  public override AECDbMassElem.Type GetType() {
    int ret = CyneNix.AECImpMassElemExtrusion_GetType(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDbMassElem.Type)ret;
  }

  public override double GetWidth() {
    double ret = CyneNix.AECImpMassElemExtrusion_GetWidth(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetDepth() {
    double ret = CyneNix.AECImpMassElemExtrusion_GetDepth(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetHeight() {
    double ret = CyneNix.AECImpMassElemExtrusion_GetHeight(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.TD.OdDbObjectId GetProfile() {
    // The returned id is wrapped with ownership set to true, so this OdDbObjectId owns the native
    // id storage it was given.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpMassElemExtrusion_GetProfile(swigCPtr), true); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override AECGeProfile GetEmbeddedProfile() {
    // The embedded profile follows the transaction ownership split. When no transaction is open,
    // the caller receives the owning wrapper and is responsible for disposing it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr cPtr = CyneNix.AECImpMassElemExtrusion_GetEmbeddedProfile(swigCPtr); AECGeProfile ret = null; if(mt != null) { mt.AddObject((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)); ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); } else { ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  public override void SetWidth(double dWidth) {
    CyneNix.AECImpMassElemExtrusion_SetWidth(swigCPtr, dWidth); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetDepth(double dDepth) {
    CyneNix.AECImpMassElemExtrusion_SetDepth(swigCPtr, dDepth); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetHeight(double dHeight) {
    CyneNix.AECImpMassElemExtrusion_SetHeight(swigCPtr, dHeight); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The profile definition is passed by hard pointer id, which links the extrusion to a profile
  /// object in the database rather than to the embedded profile.
  /// </summary>
  public override void SetProfile(Teigha.TD.OdDbHardPointerId hpidProfileDef) {
    CyneNix.AECImpMassElemExtrusion_SetProfile(swigCPtr, Teigha.TD.OdDbHardPointerId.getCPtr(hpidProfileDef)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void SetEmbeddedProfile(AECGeProfile pEmbeddedProfile) {
    // Unlike the other setters, this one is declared virtual here rather than overriding a base
    // member. Only the profile's native handle is passed to the native call.
    CyneNix.AECImpMassElemExtrusion_SetEmbeddedProfile(swigCPtr, AECGeProfile.getCPtr(pEmbeddedProfile)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    // Sends the 3D scale to the native extrusion and returns the native status as OdResult.
    int ret = CyneNix.AECImpMassElemExtrusion_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }
}

}
