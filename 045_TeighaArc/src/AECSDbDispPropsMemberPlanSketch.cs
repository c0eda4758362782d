/*
 * Wraps a native member plan sketch display-properties object so managed code can create, cast,
 * serialize and edit it through CyneNix calls. Each instance holds a handle to the native object
 * beside the upcast handle kept by its base class. Every method passes that handle to a CyneNix
 * function and then rethrows any exception the native side left pending. Returned objects are
 * wrapped through the current memory transaction when there is one, so ownership of the native
 * object goes either to the transaction or to the returned wrapper. Disposal deletes the native
 * object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSDbDispPropsMemberPlanSketch : AECSDbDispPropsMemberPlan {
  /// <summary>
  /// Handle to the native object as this derived type, while the base class receives the upcast
  /// pointer, so both refer to the same native object. Dispose sets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn goes to the base as swigCMemOwn, which Dispose here reads and clears to decide
  /// whether to delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSDbDispPropsMemberPlanSketch(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispPropsMemberPlanSketch_SWIGUpcast(cPtr), cMemoryOwn) {
    // Because the HandleRef points back at this wrapper, the wrapper stays reachable while a
    // native call that received the handle is running.
    swigCPtr = new HandleRef(this, cPtr);

  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
  /// call failing on the managed side.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbDispPropsMemberPlanSketch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serializes concurrent Dispose calls, and the owner flag is cleared before the delete,
  /// so the native delete runs at most once however often Dispose is called.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispPropsMemberPlanSketch(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so later calls through this wrapper
        // pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs on every call, even when the handle was already zero, so the base can release
      // its own upcast handle.
      base.Dispose(disposing);
    }
  }

  public static new AECSDbDispPropsMemberPlanSketch cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction __mtrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberPlanSketch_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSDbDispPropsMemberPlanSketch __wrapperRet = null;
    // With a current transaction, two wrappers share one pointer: the owning one is given to the
    // transaction, and the caller gets a non-owning one whose Dispose never deletes the native
    // object.
    if (__mtrans != null) {
      __mtrans.AddObject((AECSDbDispPropsMemberPlanSketch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberPlanSketch), __ret, true));
      __wrapperRet = (AECSDbDispPropsMemberPlanSketch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberPlanSketch), __ret, false);
    }
    else {
      // With no transaction, the returned wrapper owns the native object and deletes it on
      // Dispose.
      __wrapperRet = (AECSDbDispPropsMemberPlanSketch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberPlanSketch), __ret, true);
    }
    // The check follows wrapper creation, so on a native error the owning wrapper may already sit
    // in the transaction while the caller gets the exception instead of a result.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __wrapperRet;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the returned wrapper leaves
    // the native descriptor intact.
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispPropsMemberPlanSketch_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Unlike desc, this call goes through the instance handle, and it also wraps the result
    // without ownership.
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispPropsMemberPlanSketch_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // odrxCreateObjectInternal gets no target type here, so the wrapper type comes from the native
    // pointer, and the wrapper does not own the returned object.
    Teigha.Core.OdRxObject __ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispPropsMemberPlanSketch_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// A new native object is created and gets the same ownership split as in cast.
  /// </summary>
  public static new AECSDbDispPropsMemberPlanSketch createObject() {
    Teigha.Core.MemoryTransaction __mtrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberPlanSketch_createObject();
    AECSDbDispPropsMemberPlanSketch __wrapperRet = null;
    if (__mtrans != null) {
      __mtrans.AddObject((AECSDbDispPropsMemberPlanSketch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberPlanSketch), __ret, true));
      __wrapperRet = (AECSDbDispPropsMemberPlanSketch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberPlanSketch), __ret, false);
    }
    else {
      __wrapperRet = (AECSDbDispPropsMemberPlanSketch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberPlanSketch), __ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __wrapperRet;
  }

  public override ushort GetAECType() {
    // The native type code is returned as is and is not interpreted on this side.
    ushort __ret = CyneNix.AECSDbDispPropsMemberPlanSketch_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void referenceModule() {
    CyneNix.AECSDbDispPropsMemberPlanSketch_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status comes back as an int and is cast to OdResult without checking that it
    // names a defined value.
    int __ret = CyneNix.AECSDbDispPropsMemberPlanSketch_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)__ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // A native failure while writing shows up only as the pending exception checked below.
    CyneNix.AECSDbDispPropsMemberPlanSketch_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECDispCompEnt GetBeamComp() {
    Teigha.Core.MemoryTransaction __mtrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The wrapper type comes from the native pointer and is then cast to AECDispCompEnt; ownership
    // follows the transaction rule used in cast.
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberPlanSketch_GetBeamComp(swigCPtr);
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

  public AECDispCompEnt GetBraceComp() {
    Teigha.Core.MemoryTransaction __mtrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // This gets the same wrapping and ownership handling as GetBeamComp, for the brace component.
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberPlanSketch_GetBraceComp(swigCPtr);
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

  public bool IsUseMemberOffsets() {
    // The flag lives on the native object; this wrapper keeps no copy, so each read goes to native
    // code.
    bool __ret = CyneNix.AECSDbDispPropsMemberPlanSketch_IsUseMemberOffsets(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void SetIsUseMemberOffsets(bool bUse) {
    CyneNix.AECSDbDispPropsMemberPlanSketch_SetIsUseMemberOffsets(swigCPtr, bUse);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOffset() {
    // Offset values pass between managed and native code unchanged, and no range or sign check
    // happens on this side.
    double __ret = CyneNix.AECSDbDispPropsMemberPlanSketch_GetOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void SetOffset(double dOffset) {
    CyneNix.AECSDbDispPropsMemberPlanSketch_SetOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetStartOffset() {
    double __ret = CyneNix.AECSDbDispPropsMemberPlanSketch_GetStartOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void SetStartOffset(double dOffset) {
    // The start and end offsets each have their own native setter and are not derived from
    // SetOffset here.
    CyneNix.AECSDbDispPropsMemberPlanSketch_SetStartOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetEndOffset() {
    double __ret = CyneNix.AECSDbDispPropsMemberPlanSketch_GetEndOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void SetEndOffset(double dOffset) {
    CyneNix.AECSDbDispPropsMemberPlanSketch_SetEndOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    // A null pDb becomes a zero pointer through getCPtr before reaching native code.
    CyneNix.AECSDbDispPropsMemberPlanSketch_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared new, this method hides the base version and is bound by static type; it takes a raw
  /// pointer, not this instance's handle.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string __ret = CyneNix.AECSDbDispPropsMemberPlanSketch_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Forwards to drawableType from the base chain, and being virtual it can be overridden
  /// separately from that method.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
  }

}

}
