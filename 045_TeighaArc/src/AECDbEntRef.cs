/*
 * Wraps a native AEC entity-reference object so that managed code can create it, cast to it, read
 * and set its offset and referenced entity, and move its fields through DXF filers. Every call
 * passes the stored native pointer to a CyneNix entry point and then rethrows any exception that
 * entry point left pending. Methods that return new native objects decide who owns them from the
 * current memory transaction. Disposal releases the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {
 
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;
 
public class AECDbEntRef : AECDbBlockRef {
  private HandleRef swigCPtr;
  private object locker = new object();
 
  /// <summary>
  /// The base class receives the upcast pointer while this class keeps the original pointer, so
  /// calls made here use this type's own native entry points.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbEntRef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbEntRef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbEntRef obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
    // managed null-reference error.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
 
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Native memory is deleted only by the owning wrapper, and the flag is cleared first so a
        // repeated Dispose cannot delete it twice.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbEntRef(swigCPtr);
        }
        // Zeroing the handle makes every later Dispose skip the native block, but base.Dispose
        // still runs each time.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbEntRef cast(OdRxObject pObj) {
    MemoryTransaction Trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retPtr = CyneNix.AECDbEntRef_cast(OdRxObject.getCPtr(pObj));
    AECDbEntRef retObj = null;
    // With an active transaction, one owning wrapper is handed to the transaction, which then
    // controls the native lifetime, and the caller gets a second, non-owning wrapper over the same
    // pointer.
    if(Trans != null) {
      Trans.AddObject(((AECDbEntRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntRef), retPtr, true)));
      retObj = ((AECDbEntRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntRef), retPtr, false));
    } else {
      // With no transaction, the returned wrapper owns the native object and deletes it on
      // Dispose.
      retObj = ((AECDbEntRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntRef), retPtr, true));
    }
    // The pending-exception check runs after the wrapper is built, so on failure an owning wrapper
    // may already have been registered with the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing it never deletes the native
    // descriptor.
    OdRxClass ret_obj = ((OdRxClass)(Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbEntRef_desc(), false)));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public override OdRxClass isA() {
    OdRxClass ret_obj = ((OdRxClass)(Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbEntRef_isA(swigCPtr), false)));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The result is wrapped as a non-owning OdRxObject, so it must not be relied on after the
    // native object that holds it goes away.
    OdRxObject ret_obj = Helpers.odrxCreateObjectInternal(CyneNix.AECDbEntRef_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  /// <summary>
  /// Creation follows the same transaction ownership split as cast.
  /// </summary>
  public static AECDbEntRef createObject() {
    MemoryTransaction Trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retPtr = CyneNix.AECDbEntRef_createObject();
    AECDbEntRef retObj = null;
    if(Trans != null) {
      Trans.AddObject(((AECDbEntRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntRef), retPtr, true)));
      retObj = ((AECDbEntRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntRef), retPtr, false));
    } else {
      retObj = ((AECDbEntRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntRef), retPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbEntRef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbEntRef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbEntRef_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbEntRef_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGeVector3d GetOffset() {
    // The returned vector does not own its native memory.
    OdGeVector3d ret = new OdGeVector3d(CyneNix.AECDbEntRef_GetOffset(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOffset(OdGeVector3d vOffset) {
    CyneNix.AECDbEntRef_SetOffset(swigCPtr, OdGeVector3d.getCPtr(vOffset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetEntity() {
    // The returned object id follows the transaction ownership split, using a plain OdDbObjectId
    // wrapper instead of the generic object factory.
    MemoryTransaction Trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retPtr = CyneNix.AECDbEntRef_GetEntity(swigCPtr);
    OdDbObjectId retObj = null;
    if(Trans != null) {
      Trans.AddObject(new OdDbObjectId(retPtr, true));
      retObj = new OdDbObjectId(retPtr, false);
    } else {
      retObj = new OdDbObjectId(retPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public void SetEntity(OdDbObjectId idEntity) {
    CyneNix.AECDbEntRef_SetEntity(swigCPtr, OdDbObjectId.getCPtr(idEntity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native object from a block id and an entity id, then applies the same ownership
  /// split as createObject.
  /// </summary>
  public static AECDbEntRef CreateAECObject(OdDbObjectId idBlock, OdDbObjectId idEntity) {
    MemoryTransaction Trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retPtr = CyneNix.AECDbEntRef_CreateAECObject(OdDbObjectId.getCPtr(idBlock), OdDbObjectId.getCPtr(idEntity));
    AECDbEntRef retObj = null;
    if(Trans != null) {
      Trans.AddObject(((AECDbEntRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntRef), retPtr, true)));
      retObj = ((AECDbEntRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntRef), retPtr, false));
    } else {
      retObj = ((AECDbEntRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntRef), retPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbEntRef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vb_ methods forward to the inherited accessors, some through this and some through base. A
  /// call through this dispatches to any override, while a call through base skips overrides
  /// declared in this class.
  /// </summary>
  public new void vb_gripStatus(Teigha.Core.GripStat status) {
    this.gripStatus(status);
  }

  public new Teigha.TD.Visibility vb_visibility() {
    return base.visibility();
  }

  public new string vb_material() {
    return base.material();
  }

  public new virtual Teigha.TD.CollisionType vb_collisionType() {
    return this.collisionType();
  }

  public new string vb_linetype() {
    return base.linetype();
  }

  public new Teigha.Core.LineWeight vb_lineWeight() {
    return base.lineWeight();
  }

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return this.drawableType();
  }

}
 
}
