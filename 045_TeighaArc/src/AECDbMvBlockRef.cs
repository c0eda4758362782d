/*
 * Exposes a native AECDbMvBlockRef object to managed code: each method passes the stored handle to
 * a CyneNix entry point, then throws any exception the native side left pending before it returns.
 * Methods that return a newly wrapped native object first look for a current MemoryTransaction. If
 * one exists, an owning wrapper is registered with it and a non-owning wrapper goes to the caller;
 * otherwise the caller's wrapper owns the object. Dispose deletes the native object only while
 * this wrapper still owns it. View instances can be read as a count, one entry by index, or the
 * whole array, and the definition id can be read and replaced.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

public class AECDbMvBlockRef : AECDbBlockRef {
    /// <summary>
    /// The base class gets the pointer converted by the upcast entry point, while this class keeps
    /// the original pointer, so each level calls native code with a handle of its own type.
    /// cMemoryOwn decides whether Dispose may delete the native object.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbMvBlockRef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbMvBlockRef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Native handle passed to every CyneNix call in this class; Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbMvBlockRef obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
    // call failing on obj.swigCPtr.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
      // Locking on the instance keeps two Dispose calls from both reaching the delete.
      lock(this) {
              if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete, so a second Dispose sees either no ownership
            // or a zero handle and never deletes twice.
            swigCMemOwn = false;
            CyneNix.delete_AECDbMvBlockRef(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // This runs whether or not this level owned the object, so the base wrapper clears its own
        // handle as well.
        base.Dispose(disposing);
      }
  }

  public static new AECDbMvBlockRef cast(OdRxObject pObj) {
    // With a transaction active, the transaction keeps the wrapper made with true and the caller
    // gets one made with false. Disposing the returned wrapper then leaves the native object for
    // the transaction to release.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbMvBlockRef_cast(OdRxObject.getCPtr(pObj));
    AECDbMvBlockRef ret = null;
    if (mt != null) {
      mt.AddObject((AECDbMvBlockRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRef), ptr, true));
      ret = (AECDbMvBlockRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRef), ptr, false);
    }
    else { ret = (AECDbMvBlockRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRef), ptr, true); }
    // The check comes after the wrappers are built, so a native failure still surfaces as a
    // managed exception before ret is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the wrapper never deletes
    // the descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbMvBlockRef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbMvBlockRef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The extension object returned for protocolClass is wrapped without ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbMvBlockRef_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbMvBlockRef createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Same transaction split as cast, applied to a freshly created native object.
    IntPtr ptr = CyneNix.AECDbMvBlockRef_createObject();
    AECDbMvBlockRef ret = null;
    if (mt != null) {
      mt.AddObject((AECDbMvBlockRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRef), ptr, true));
      ret = (AECDbMvBlockRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRef), ptr, false);
    }
    else { ret = (AECDbMvBlockRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRef), ptr, true); }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbMvBlockRef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbMvBlockRef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult without translation.
    int ret = CyneNix.AECDbMvBlockRef_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbMvBlockRef_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetViewInstanceCount() {
    uint ret = CyneNix.AECDbMvBlockRef_GetViewInstanceCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex is passed to native code without a range check here; GetViewInstanceCount gives the
  /// count to compare against.
  /// </summary>
  public AECMvBlockViewInstance GetViewInstanceByIndex(uint iIndex) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbMvBlockRef_GetViewInstanceByIndex(swigCPtr, iIndex);
    AECMvBlockViewInstance ret = null;
    if (mt != null) {
      mt.AddObject((AECMvBlockViewInstance)Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECMvBlockViewInstance)Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else { ret = (AECMvBlockViewInstance)Helpers.odrxCreateObjectInternal(ptr, true); }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the whole collection as one AECImpArray, using the same transaction split as the
  /// single-entry lookup.
  /// </summary>
  public AECImpArray GetViewInstances() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbMvBlockRef_GetViewInstances(swigCPtr);
    AECImpArray ret = null;
    if (mt != null) {
      mt.AddObject((AECImpArray)Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECImpArray)Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else { ret = (AECImpArray)Helpers.odrxCreateObjectInternal(ptr, true); }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetMvDefinition() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The returned id wrapper follows the same rule: owned by the transaction when one is current,
    // otherwise by the caller.
    IntPtr ptr = CyneNix.AECDbMvBlockRef_GetMvDefinition(swigCPtr);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    }
    else { ret = new OdDbObjectId(ptr, true); }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMvDefinition(OdDbObjectId idDefinition) {
    CyneNix.AECDbMvBlockRef_SetMvDefinition(swigCPtr, OdDbObjectId.getCPtr(idDefinition));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new object from a block id and a definition id in one native call; a null id wrapper
  /// is passed as a zero handle through getCPtr.
  /// </summary>
  public static AECDbMvBlockRef CreateAECObject(OdDbObjectId idBlock, OdDbObjectId idMvBlockDef) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbMvBlockRef_CreateAECObject(OdDbObjectId.getCPtr(idBlock), OdDbObjectId.getCPtr(idMvBlockDef));
    AECDbMvBlockRef ret = null;
    if (mt != null) {
      mt.AddObject((AECDbMvBlockRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRef), ptr, true));
      ret = (AECDbMvBlockRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRef), ptr, false);
    }
    else { ret = (AECDbMvBlockRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockRef), ptr, true); }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works on a raw pointer rather than an instance, so it can be called before any wrapper exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) { 
   string ret = CyneNix.AECDbMvBlockRef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members calling base. run the base implementation and skip any override in this class, while
  /// those calling this. go through normal virtual dispatch.
  /// </summary>
  public void vb_gripStatus(Teigha.Core.GripStat status) { this.gripStatus(status); }
  public Teigha.TD.Visibility vb_visibility() { return base.visibility(); }
  public string vb_material() { return base.material(); }
  public virtual Teigha.TD.CollisionType vb_collisionType() { return this.collisionType(); }
  public string vb_linetype() { return base.linetype(); }
public Teigha.Core.LineWeight vb_lineWeight() { return base.lineWeight(); }
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType () { return this.drawableType(); }
} // AECDbMvBlockRef

} // namespace
