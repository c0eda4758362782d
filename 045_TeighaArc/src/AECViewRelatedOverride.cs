/*
 * Wraps a native AEC view-related override so .NET code can create one, cast to it, read and write
 * two object ids (a dimension group override and a display representation) and stream its fields
 * through a DXF filer. Each method hands swigCPtr to a CyneNix entry point and then checks
 * CyneNix.SWIGPendingException, rethrowing any error the native call recorded. Whether a wrapper
 * frees its native object depends on the cMemoryOwn flag. The factory and id getters set that flag
 * according to whether a MemoryTransaction is current.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECViewRelatedOverride : AECOverride {
  /// <summary>
  /// Pointer typed as this derived class; it hides the base field, which gets the upcast pointer
  /// from the constructor, so each level of the hierarchy keeps a pointer of its own type.
  /// </summary>
  internal new HandleRef swigCPtr;
  readonly private object locker = new object();

  /// <summary>
  /// When cMemoryOwn is true this wrapper deletes the native object in Dispose; when false the
  /// object must be freed elsewhere, for example by the memory transaction that holds an owning
  /// wrapper.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECViewRelatedOverride(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECViewRelatedOverride_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer rather than
  /// throwing NullReferenceException here.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECViewRelatedOverride obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete so that a repeated Dispose cannot free the same
        // native object twice; the handle is zeroed for owning and non-owning wrappers alike, and
        // base.Dispose runs in every case.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECViewRelatedOverride(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to cast pObj to this class and wraps whatever pointer comes back, using
  /// the same ownership rule as createObject.
  /// </summary>
  public static new AECViewRelatedOverride cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECViewRelatedOverride_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECViewRelatedOverride ret = null;
    if (mtr != null)
    {
      // With a current transaction, two wrappers share one pointer: the owning one goes to the
      // transaction and the caller gets a non-owning one, so the native object lives until the
      // transaction ends, not until the caller disposes.
      mtr.AddObject((AECViewRelatedOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECViewRelatedOverride), ptr, true));
      ret = (AECViewRelatedOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECViewRelatedOverride), ptr, false);
    }
    else
    {
      ret = (AECViewRelatedOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECViewRelatedOverride), ptr, true);
    }
    // The pending error is checked only after wrapping, so a native failure still throws even
    // though wrappers were already built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing it never deletes the native
    // descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECViewRelatedOverride_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECViewRelatedOverride_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The queried protocol object is wrapped without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECViewRelatedOverride_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECViewRelatedOverride createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECViewRelatedOverride_createObject();
    AECViewRelatedOverride ret = null;
    if (mtr != null)
    {
      mtr.AddObject((AECViewRelatedOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECViewRelatedOverride), ptr, true));
      ret = (AECViewRelatedOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECViewRelatedOverride), ptr, false);
    }
    else
    {
      ret = (AECViewRelatedOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECViewRelatedOverride), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECViewRelatedOverride_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECViewRelatedOverride_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECViewRelatedOverride_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast straight to OdResult; a C# enum cast does not validate, so an
    // unlisted code passes through as a raw number.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECViewRelatedOverride_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetDimGroupOverride() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The returned id follows the transaction rule: owned by the transaction when one is current,
    // otherwise owned by the returned wrapper.
    IntPtr ptr = CyneNix.AECViewRelatedOverride_GetDimGroupOverride(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mtr != null)
    {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDimGroupOverride(Teigha.TD.OdDbObjectId idDimGroupOverride) {
    CyneNix.AECViewRelatedOverride_SetDimGroupOverride(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDimGroupOverride));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetDispRep() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECViewRelatedOverride_GetDispRep(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mtr != null)
    {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDispRep(Teigha.TD.OdDbObjectId idRep) {
    CyneNix.AECViewRelatedOverride_SetDispRep(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idRep));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and working on a raw pointer, so it needs no wrapper instance to report the native
    // class name.
    string ret = CyneNix.AECViewRelatedOverride_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
