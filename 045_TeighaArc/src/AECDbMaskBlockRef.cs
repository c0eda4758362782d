/*
 * Wraps a native mask block reference, following the same pattern as the mask block definition
 * wrapper: each method forwards to a CyneNix entry point with the stored handle and rethrows any
 * error left in CyneNix.SWIGPendingException. New objects are wrapped so that an active memory
 * transaction owns them and the caller receives a non-owning wrapper. CreateAECObject builds a
 * reference from a block id and a mask block definition id. The vb_ methods re-expose inherited
 * members, some through base and some through virtual dispatch.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbMaskBlockRef : AECDbBlockRef {
  /// <summary>
  /// Native pointer for this type, distinct from the upcast pointer held by the base; zeroed by
  /// Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbMaskBlockRef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbMaskBlockRef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbMaskBlockRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
        lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so a second Dispose finds nothing left to free.
          swigCMemOwn = false;
          CyneNix.delete_AECDbMaskBlockRef(swigCPtr);
        }
        // Zeroed even when not owned, so later calls through this wrapper pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
    

  }

  public new static AECDbMaskBlockRef cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECDbMaskBlockRef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbMaskBlockRef ret = null;
      if (curTrans != null) {
          // Inside a transaction the owning wrapper is registered there and the returned one does
          // not own the native object.
          curTrans.AddObject((AECDbMaskBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockRef), ptr, true));
          ret = (AECDbMaskBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockRef), ptr, false);
      }
      else {
          ret = (AECDbMaskBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockRef), ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // Wrapped without ownership, so the class descriptor is never deleted through this wrapper.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbMaskBlockRef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbMaskBlockRef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbMaskBlockRef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbMaskBlockRef createObject() {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECDbMaskBlockRef_createObject();
      AECDbMaskBlockRef ret = null;
      if (curTrans != null) {
          curTrans.AddObject((AECDbMaskBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockRef), ptr, true));
          ret = (AECDbMaskBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockRef), ptr, false);
      }
      else {
          ret = (AECDbMaskBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockRef), ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbMaskBlockRef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbMaskBlockRef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The raw int result is converted to OdResult without range checking.
    int ret = CyneNix.AECDbMaskBlockRef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbMaskBlockRef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static AECDbMaskBlockRef CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idMaskBlockDef) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // Both ids are passed as native handles. Inside a transaction the new reference is released
      // by the transaction, not by the returned wrapper.
      System.IntPtr ptr = CyneNix.AECDbMaskBlockRef_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idMaskBlockDef));
      AECDbMaskBlockRef ret = null;
      if (curTrans != null) {
          curTrans.AddObject((AECDbMaskBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockRef), ptr, true));
          ret = (AECDbMaskBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockRef), ptr, false);
      }
      else {
          ret = (AECDbMaskBlockRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockRef), ptr, true);
      }
      // The error check runs after wrapping, so a transaction may already hold an owning wrapper
      // when this throws.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // Declared new, so it hides the base method; the class named at the call site decides which
    // version runs.
    string ret = CyneNix.AECDbMaskBlockRef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void vb_gripStatus(Teigha.Core.GripStat status) {
      // Calls gripStatus through this, so an override in a derived class runs.
      this.gripStatus(status);
  }

  public Teigha.TD.Visibility vb_visibility() {
      // The base call runs the inherited implementation directly and skips any override in this
      // class or below; vb_material, vb_linetype and vb_lineWeight do the same.
      return base.visibility();
  }

  public string vb_material() {
      return base.material();
  }

  public virtual Teigha.TD.CollisionType vb_collisionType() {
      // this dispatches virtually, like vb_gripStatus, and the method is itself virtual, so
      // derived wrappers can replace it.
      return this.collisionType();
  }

  public string vb_linetype() {
      return base.linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() {
      return base.lineWeight();
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}

}
