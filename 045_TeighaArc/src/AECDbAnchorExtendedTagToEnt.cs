/*
 * Wraps a native AECDbAnchorExtendedTagToEnt object through a pointer, and every method forwards
 * to a CyneNix entry point before rethrowing any pending native exception. Beyond the members
 * shared with the other anchor wrappers, it reads and writes a transform matrix, an AECECS value
 * and a rotate-to-object flag, and overrides Reposition. Objects from cast, createObject and
 * AttachAnchor are wrapped twice when a MemoryTransaction is current. The transaction keeps the
 * owning copy and the caller receives one that never frees the object. With no transaction, the
 * caller's wrapper owns the native object and frees it in Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbAnchorExtendedTagToEnt : AECDbAnchorTagToEnt {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorExtendedTagToEnt(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorExtendedTagToEnt_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorExtendedTagToEnt obj) {
    // Null gives a zero handle so it can be passed to native calls as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected
  override void Dispose(bool disposing) {
    lock(this) {
      // The ownership flag is reset before the delete and the handle zeroed afterwards, so a
      // second Dispose neither deletes again nor reaches native code. The base Dispose is called
      // every time.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorExtendedTagToEnt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbAnchorExtendedTagToEnt cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorExtendedTagToEnt_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbAnchorExtendedTagToEnt result = null;
    // Two wrappers over one pointer: only the one registered with the transaction owns it, so the
    // caller must not rely on its wrapper to free the object.
    if (mt != null) {
      mt.AddObject((AECDbAnchorExtendedTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorExtendedTagToEnt), ptr, true));
      result = (AECDbAnchorExtendedTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorExtendedTagToEnt), ptr, false);
    } else {
      result = (AECDbAnchorExtendedTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorExtendedTagToEnt), ptr, true);
    }
    // Native errors are held as pending and thrown here, after the wrappers have been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Not owned by the wrapper, so the native class descriptor survives disposal of the result.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorExtendedTagToEnt_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorExtendedTagToEnt_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The untyped helper picks the managed wrapper, and ownership stays with native code.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorExtendedTagToEnt_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbAnchorExtendedTagToEnt createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorExtendedTagToEnt_createObject();
    AECDbAnchorExtendedTagToEnt result = null;
    // A new native object follows the transaction rule: the transaction frees it if one is open,
    // otherwise the returned wrapper does.
    if (mt != null) {
      mt.AddObject((AECDbAnchorExtendedTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorExtendedTagToEnt), ptr, true));
      result = (AECDbAnchorExtendedTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorExtendedTagToEnt), ptr, false);
    } else {
      result = (AECDbAnchorExtendedTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorExtendedTagToEnt), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorExtendedTagToEnt_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbAnchorExtendedTagToEnt_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbAnchorExtendedTagToEnt_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int result is cast to OdResult without validation.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorExtendedTagToEnt_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The parameter order differs from the entity-to-wall and stair-landing wrappers: idMvBlock
  /// comes first and idEntity second. The returned id uses the same ownership split as the other
  /// factories.
  /// </summary>
  public static Teigha.TD.OdDbObjectId AttachAnchor(Teigha.TD.OdDbObjectId idMvBlock, Teigha.TD.OdDbObjectId idEntity) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorExtendedTagToEnt_AttachAnchor(Teigha.TD.OdDbObjectId.getCPtr(idMvBlock), Teigha.TD.OdDbObjectId.getCPtr(idEntity));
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

  public Teigha.Core.OdGeMatrix3d GetTransform() {
    // The returned matrix wrapper owns its native matrix, so disposing it releases that copy.
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.AECDbAnchorExtendedTagToEnt_GetTransform(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTransform(Teigha.Core.OdGeMatrix3d mTransform) {
    // Only the matrix's pointer is passed; what native code keeps from it is decided there.
    CyneNix.AECDbAnchorExtendedTagToEnt_SetTransform(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mTransform));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECECS GetECS() {
    // The AECECS wrapper is created without ownership, so disposing it never deletes the native
    // value behind it.
    AECECS ret = new AECECS(CyneNix.AECDbAnchorExtendedTagToEnt_GetECS(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetECS(AECECS ecs) {
    // The ECS is passed by pointer from its wrapper, and a null ecs becomes a zero handle only if
    // AECECS.getCPtr maps null that way.
    CyneNix.AECDbAnchorExtendedTagToEnt_SetECS(swigCPtr, AECECS.getCPtr(ecs));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsRotateToObject() {
    // Returns the native flag as stored. SetIsRotateToObject below writes the same flag.
    bool ret = CyneNix.AECDbAnchorExtendedTagToEnt_IsRotateToObject(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsRotateToObject(bool bRotate) {
    CyneNix.AECDbAnchorExtendedTagToEnt_SetIsRotateToObject(swigCPtr, bRotate);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bUpdateAnchor is passed through unchanged, and the int status is cast to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult Reposition(bool bUpdateAnchor) {
    int ret = CyneNix.AECDbAnchorExtendedTagToEnt_Reposition(swigCPtr, bUpdateAnchor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // Hides the base method of the same name and works from a raw pointer, so no wrapper has to
    // exist to read the name.
    string ret = CyneNix.AECDbAnchorExtendedTagToEnt_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exposes the inherited drawableType() through a virtual member that adds no logic of its own.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
