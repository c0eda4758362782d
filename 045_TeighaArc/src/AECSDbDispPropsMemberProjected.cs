/*
 * Wraps a native projected member display-properties object, giving managed code creation,
 * casting, DXF field input and output, and indexed access to its components through CyneNix calls.
 * The instance keeps its own native handle beside the upcast one held by AECSDbDispPropsMember,
 * and each method passes it to CyneNix and then throws any exception the native call left pending.
 * Returned objects are wrapped either for the current memory transaction or as owning wrappers,
 * and Dispose deletes the native object only if this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSDbDispPropsMemberProjected : AECSDbDispPropsMember {
  /// <summary>
  /// Points to the native object as this derived type, while the base keeps the upcast pointer; it
  /// becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// When cMemoryOwn is true, this wrapper is responsible for deleting the native object in
  /// Dispose.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSDbDispPropsMemberProjected(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispPropsMemberProjected_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);

  }

  /// <summary>
  /// A null argument yields a zero handle, so native code sees a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbDispPropsMemberProjected obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under the lock, the owner flag is cleared before delete_AECSDbDispPropsMemberProjected runs,
  /// so repeated or concurrent Dispose calls cannot delete the native object twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispPropsMemberProjected(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose runs even when this handle was already zero.
      base.Dispose(disposing);
    }
  }

  public static new AECSDbDispPropsMemberProjected cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction __mtrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberProjected_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSDbDispPropsMemberProjected __wrapperRet = null;
    // If a transaction is current, it receives an owning wrapper and the caller gets a second,
    // non-owning wrapper over the same pointer.
    if (__mtrans != null) {
      __mtrans.AddObject((AECSDbDispPropsMemberProjected)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberProjected), __ret, true));
      __wrapperRet = (AECSDbDispPropsMemberProjected)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberProjected), __ret, false);
    }
    else {
      // With no transaction, ownership passes to the returned wrapper.
      __wrapperRet = (AECSDbDispPropsMemberProjected)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberProjected), __ret, true);
    }
    // A pending native exception is thrown only after the wrappers exist, so the transaction may
    // already hold one when this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __wrapperRet;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is created without ownership, so disposing it does not delete the
    // native class object.
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispPropsMemberProjected_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispPropsMemberProjected_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // No type is passed, so the wrapper type is picked from the native pointer, and the result is
    // not owned.
    Teigha.Core.OdRxObject __ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispPropsMemberProjected_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// The new native object gets the same transaction-based ownership split as cast.
  /// </summary>
  public static new AECSDbDispPropsMemberProjected createObject() {
    Teigha.Core.MemoryTransaction __mtrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberProjected_createObject();
    AECSDbDispPropsMemberProjected __wrapperRet = null;
    if (__mtrans != null) {
      __mtrans.AddObject((AECSDbDispPropsMemberProjected)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberProjected), __ret, true));
      __wrapperRet = (AECSDbDispPropsMemberProjected)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberProjected), __ret, false);
    }
    else {
      __wrapperRet = (AECSDbDispPropsMemberProjected)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberProjected), __ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __wrapperRet;
  }

  public override ushort GetAECType() {
    ushort __ret = CyneNix.AECSDbDispPropsMemberProjected_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void referenceModule() {
    CyneNix.AECSDbDispPropsMemberProjected_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int status is cast straight to OdResult.
    int __ret = CyneNix.AECSDbDispPropsMemberProjected_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)__ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispPropsMemberProjected_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECDispCompEnt GetVisibleComponentByIndex(uint iIndex) {
    // iIndex is passed unchanged as a uint, so negative values cannot be expressed; the bounds
    // check, if any, happens in native code, not here.
    Teigha.Core.MemoryTransaction __mtrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberProjected_GetVisibleComponentByIndex(swigCPtr, iIndex);
    AECDispCompEnt __wrapperRet = null;
    // As in cast, an owning wrapper goes to the transaction and the caller receives a non-owning
    // AECDispCompEnt.
    if (__mtrans != null) {
      __mtrans.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __wrapperRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    }
    else {
      __wrapperRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __wrapperRet;
  }

  public AECDispCompEnt GetHiddenVisibleComponentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction __mtrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // This is the same index and ownership handling as GetVisibleComponentByIndex, through the
    // hidden-visible native accessor.
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberProjected_GetHiddenVisibleComponentByIndex(swigCPtr, iIndex);
    AECDispCompEnt __wrapperRet = null;
    if (__mtrans != null) {
      __mtrans.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __wrapperRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    }
    else {
      __wrapperRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __wrapperRet;
  }

  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    // getCPtr turns a null pDb into a zero pointer for the native call.
    CyneNix.AECSDbDispPropsMemberProjected_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This hides the base version by static type and reads the class name from a raw pointer, not
  /// from this instance.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string __ret = CyneNix.AECSDbDispPropsMemberProjected_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Returns whatever drawableType returns; it is virtual so derived wrappers can replace it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
  }

}

}
