/*
 * Exposes a native roof slab to .NET code through a wrapper class. Its instance methods pass the
 * held native handle to a matching CyneNix entry point, then rethrow any error left in
 * CyneNix.SWIGPendingException. The base class receives an upcast form of the pointer, while this
 * class keeps the pointer as received. Dispose frees the native object only while this wrapper
 * owns it. The static factories cast, createObject and CreateAECObject choose that ownership from
 * the current MemoryTransaction, and the vb_ methods forward to inherited members.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbRoofSlab : AECDbSlabBase {
  /// <summary>
  /// Holds the pointer exactly as received, not the upcast one handed to the base; every instance
  /// call to CyneNix here passes it, and Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base is built from the upcast pointer and the ownership flag, so the inherited swigCMemOwn
  /// that Dispose checks comes from cMemoryOwn.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbRoofSlab(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbRoofSlab_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so callers can pass a missing object on to native code as
  /// a null pointer instead of failing on the field access.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbRoofSlab obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so two threads cannot both pass the zero check and delete
  /// the same native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before the delete means this wrapper never issues it twice; a
          // non-owning wrapper skips the delete and only drops its handle.
          swigCMemOwn = false;
          CyneNix.delete_AECDbRoofSlab(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed on every call, even when this handle was already zero.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic OdRxObject to this type on the native side. With a transaction open, an
  /// owning wrapper goes to the transaction and a second, non-owning wrapper over the same pointer
  /// is returned, so disposing the result leaves the native object alone. With no transaction, the
  /// result owns it.
  /// </summary>
  public static new AECDbRoofSlab cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlab_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbRoofSlab tmp_res = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlab), ptr, true) as AECDbRoofSlab);
      tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlab), ptr, false) as AECDbRoofSlab;
    } else {
      tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlab), ptr, true) as AECDbRoofSlab;
    }
    // The check runs after the wrappers are built, so on a native error one may already be
    // registered with the transaction before the exception propagates.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the result never deletes it.
    Teigha.Core.OdRxClass tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbRoofSlab_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbRoofSlab_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike the other wrappers, this result is built without a requested .NET type and without
    // ownership.
    Teigha.Core.OdRxObject tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbRoofSlab_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  /// <summary>
  /// Applies the same transaction ownership rule as cast to a newly created native roof slab.
  /// </summary>
  public static AECDbRoofSlab createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlab_createObject();
    AECDbRoofSlab tmp_res = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlab), ptr, true) as AECDbRoofSlab);
      tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlab), ptr, false) as AECDbRoofSlab;
    } else {
      tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlab), ptr, true) as AECDbRoofSlab;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  public override ushort GetAECType() {
    ushort tmp_res = CyneNix.AECDbRoofSlab_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  public void referenceModule() {
    CyneNix.AECDbRoofSlab_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int tmp_res = CyneNix.AECDbRoofSlab_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)tmp_res;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbRoofSlab_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the handles of both object ids to native creation; ownership of the result follows the
  /// rule used by createObject.
  /// </summary>
  public static AECDbRoofSlab CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idRoofSlabStyle) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlab_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idRoofSlabStyle));
    AECDbRoofSlab tmp_res = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlab), ptr, true) as AECDbRoofSlab);
      tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlab), ptr, false) as AECDbRoofSlab;
    } else {
      tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlab), ptr, true) as AECDbRoofSlab;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }


  /// <summary>
  /// Hides the base version and takes a raw pointer, so it needs no wrapper instance.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string tmp_res = CyneNix.AECDbRoofSlab_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  public void vb_gripStatus(Teigha.Core.GripStat status) {
    gripStatus(status);
  }

  public Teigha.TD.Visibility vb_visibility() {
    // Naming base skips any override of visibility in subclasses; vb_material, vb_linetype and
    // vb_lineWeight do the same.
    return base.visibility();
  }

  public string vb_material() {
    return base.material();
  }

  /// <summary>
  /// Unlike the base-qualified forwarders, this method and vb_drawableType are virtual and call
  /// without base, so overrides are honored.
  /// </summary>
  public virtual Teigha.TD.CollisionType vb_collisionType() {
    return collisionType();
  }

  public string vb_linetype() {
    return base.linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() {
    return base.lineWeight();
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
