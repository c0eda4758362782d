/*
 * Exposes a native custom block to .NET. Each public call passes the stored native handle to a
 * CyneNix entry point, then rethrows any exception the native side left pending before returning.
 * createObject, cast and GetBlock choose ownership from the current memory transaction. When one
 * is open, the transaction keeps an owning wrapper and the caller gets a non-owning one over the
 * same pointer; when none is open, the caller owns the result. Dispose frees the native object
 * only while this wrapper still owns it, then zeroes the handle, so any later call passes a zero
 * pointer.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed wrapper over a native custom block object; every member forwards through
/// CyneNix using swigCPtr.
/// </summary>
public class AECGaCustomBlock : AECImpObj {
  /// <summary>
  /// Pointer to the native object typed as this class, kept apart from the upcast pointer given to
  /// the base class; Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. The base receives the pointer
  /// converted by the upcast call, while this class keeps the unconverted cPtr for its own calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGaCustomBlock(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGaCustomBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGaCustomBlock obj) {
    // A null wrapper yields a handle around IntPtr.Zero instead of dereferencing obj, so native
    // calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance keeps two concurrent Dispose calls from both reaching the native
    // delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, and the handle is zeroed below, so a
          // repeated Dispose skips the native delete.
          swigCMemOwn = false;
          CyneNix.delete_AECGaCustomBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed on every call, even when this handle was already zero.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// A null pObj reaches the native cast as a zero pointer. Under a transaction the same pointer is
  /// wrapped twice: the owning copy goes to the transaction and the non-owning copy is returned, so
  /// only the transaction's wrapper can delete it.
  /// </summary>
  public static new AECGaCustomBlock cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaCustomBlock_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGaCustomBlock ret = null;
    if(mt != null) {
      mt.AddObject((AECGaCustomBlock) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCustomBlock), ptr, true));
      ret = (AECGaCustomBlock) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCustomBlock), ptr, false);
    }
    else {
      ret = (AECGaCustomBlock) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCustomBlock), ptr, true);
    }
    // Native exceptions are stored rather than thrown across the boundary. This check rethrows
    // them, but only after the wrappers above have been created and registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // Wrapped with ownership false, so disposing the returned class description never deletes the
    // native one.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGaCustomBlock_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // The result is non-owning, as in desc, but it is looked up from this instance's pointer
    // instead of statically.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGaCustomBlock_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The returned extension object is wrapped without ownership and with no fixed target type.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGaCustomBlock_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies the same ownership split as cast to a freshly created native object.
  /// </summary>
  public static new AECGaCustomBlock createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaCustomBlock_createObject();
    AECGaCustomBlock ret = null;
    if(mt != null) {
      mt.AddObject((AECGaCustomBlock) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCustomBlock), ptr, true));
      ret = (AECGaCustomBlock) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCustomBlock), ptr, false);
    }
    else {
      ret = (AECGaCustomBlock) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCustomBlock), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGaCustomBlock_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECGaCustomBlock_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult without a range check.
    int ret = CyneNix.AECGaCustomBlock_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
}

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGaCustomBlock_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetBlock() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The returned object id follows the same transaction ownership rule as createObject.
    IntPtr ptr = CyneNix.AECGaCustomBlock_GetBlock(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt.XPosition GetXPosition() {
    // Casting an int to an enum in C# never fails, so a value outside XPosition passes through
    // unchanged; the Y and Z getters behave the same way.
    int ret = CyneNix.AECGaCustomBlock_GetXPosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDispCompEnt.XPosition)ret;
  }

  public AECDispCompEnt.YPosition GetYPosition() {
    int ret = CyneNix.AECGaCustomBlock_GetYPosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDispCompEnt.YPosition)ret;
  }

  public AECDispCompEnt.ZPosition GetZPosition() {
    int ret = CyneNix.AECGaCustomBlock_GetZPosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDispCompEnt.ZPosition)ret;
  }

  /// <summary>
  /// Each mirror and scale-to-fit flag is read from the native object on every call; none is cached
  /// in this wrapper.
  /// </summary>
  public bool IsMirrorX() {
    bool ret = CyneNix.AECGaCustomBlock_IsMirrorX(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsMirrorY() {
    bool ret = CyneNix.AECGaCustomBlock_IsMirrorY(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsMirrorZ() {
    bool ret = CyneNix.AECGaCustomBlock_IsMirrorZ(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsScaleToFitWidth() {
    bool ret = CyneNix.AECGaCustomBlock_IsScaleToFitWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsScaleToFitHeight() {
    bool ret = CyneNix.AECGaCustomBlock_IsScaleToFitHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsScaleToFitDepth() {
    bool ret = CyneNix.AECGaCustomBlock_IsScaleToFitDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsScaleToFitLockXYRatio() {
    bool ret = CyneNix.AECGaCustomBlock_IsScaleToFitLockXYRatio(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeVector3d GetInsertionOffset() {
    // The vector wrapper is created without ownership, so disposing it never deletes native
    // memory.
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECGaCustomBlock_GetInsertionOffset(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetOffsetFromOrigin(Teigha.Core.OdGeVector3d vEntityDimension, Teigha.Core.OdGeVector3d vOffset) {
    // Nothing is returned. Both vectors go to native code as raw pointers, so any result can only
    // come back through the objects passed in.
    CyneNix.AECGaCustomBlock_GetOffsetFromOrigin(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vEntityDimension), Teigha.Core.OdGeVector3d.getCPtr(vOffset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // This method is static and takes a raw pointer instead of swigCPtr, so it can name the native
    // class without a wrapper instance.
    string ret = CyneNix.AECGaCustomBlock_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
