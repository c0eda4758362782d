/*
 * Wraps a native AECDbAnchorEntToWall object through a pointer. Every member calls a CyneNix entry
 * point and then rethrows any pending native exception. AttachAnchor links an entity id to a wall
 * id and returns a new object id. Reposition and ReverseAlongX report their native status as
 * OdResult. Wrappers made by cast, createObject and AttachAnchor follow one ownership rule. When a
 * MemoryTransaction is current, it holds the owning copy and the caller's copy never frees the
 * native object. When none is current, the caller's wrapper owns the object and releases it
 * through Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbAnchorEntToWall : AECDbAnchorEntToCurve {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorEntToWall(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorEntToWall_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorEntToWall obj) {
    // Returning a zero HandleRef for null lets callers pass a missing wrapper as a null native
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected
  override void Dispose(bool disposing) {
    lock(this) {
      // Turning the ownership flag off before deleting, then zeroing the handle, makes repeated
      // Dispose calls harmless. The base is disposed afterwards whether or not this object owned
      // anything.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorEntToWall(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbAnchorEntToWall cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorEntToWall_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbAnchorEntToWall result = null;
    // The transaction's copy owns the object, so the native object lives until the transaction
    // ends even if the returned wrapper is dropped. Without a transaction, the returned wrapper is
    // the only owner.
    if (mt != null) {
      mt.AddObject((AECDbAnchorEntToWall)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToWall), ptr, true));
      result = (AECDbAnchorEntToWall)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToWall), ptr, false);
    } else {
      result = (AECDbAnchorEntToWall)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToWall), ptr, true);
    }
    // Checked only after the wrappers exist, so a stored native error still surfaces as a managed
    // exception before the result is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToWall_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Class descriptors are never owned by the wrapper, so Dispose on the result does not delete
    // them.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToWall_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorEntToWall_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbAnchorEntToWall createObject() {
    // Uses the same transaction rule as cast, applied to a freshly created native object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorEntToWall_createObject();
    AECDbAnchorEntToWall result = null;
    if (mt != null) {
      mt.AddObject((AECDbAnchorEntToWall)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToWall), ptr, true));
      result = (AECDbAnchorEntToWall)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToWall), ptr, false);
    } else {
      result = (AECDbAnchorEntToWall)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToWall), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorEntToWall_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbAnchorEntToWall_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbAnchorEntToWall_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int from native code becomes an OdResult by direct cast, with no check of its value.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorEntToWall_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The entity id comes first and the wall id second. The returned id follows the same owning and
  /// non-owning split as the object factories.
  /// </summary>
  public static Teigha.TD.OdDbObjectId AttachAnchor(Teigha.TD.OdDbObjectId idEntity, Teigha.TD.OdDbObjectId idWall) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorEntToWall_AttachAnchor(Teigha.TD.OdDbObjectId.getCPtr(idEntity), Teigha.TD.OdDbObjectId.getCPtr(idWall));
    Teigha.TD.OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      result = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// bUpdateAnchor is handed to native code unchanged, and its int status is cast to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult Reposition(bool bUpdateAnchor) {
    int ret = CyneNix.AECDbAnchorEntToWall_Reposition(swigCPtr, bUpdateAnchor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Takes no arguments and acts on the wrapped native object only, returning the native status as
  /// OdResult.
  /// </summary>
  public Teigha.Core.OdResult ReverseAlongX() {
    int ret = CyneNix.AECDbAnchorEntToWall_ReverseAlongX(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Hides the base method of the same name, and reads the name from a raw pointer without needing
  /// a wrapper.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbAnchorEntToWall_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A virtual member whose only work is returning drawableType().
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
