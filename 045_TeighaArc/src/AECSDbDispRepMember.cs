/*
 * Wraps a native member display representation derived from AECDbDispRep, exposing creation,
 * casting, class lookup and DXF field input and output through CyneNix calls. The instance keeps
 * its own native handle beside the base's upcast handle, rethrows any pending native exception
 * after each call, and deletes the native object on Dispose only when it owns it. Returned
 * wrappers go through the current memory transaction when one exists.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSDbDispRepMember : AECDbDispRep {
  /// <summary>
  /// The native pointer as this derived type; the base holds the upcast form of the same object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The ownership flag passed here decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSDbDispRepMember(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispRepMember_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);

  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so a null pointer is what reaches native code.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbDispRepMember obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete, inside the lock, ensures a second Dispose cannot
  /// delete the native object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispRepMember(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose is called whether or not this handle was still set.
      base.Dispose(disposing);
    }
  }

  public static new AECSDbDispRepMember cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction __mtrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispRepMember_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSDbDispRepMember __wrapperRet = null;
    // With an active transaction, the transaction keeps the owning wrapper and the caller gets a
    // non-owning one for the same pointer; otherwise the returned wrapper owns it.
    if (__mtrans != null) {
      __mtrans.AddObject((AECSDbDispRepMember)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMember), __ret, true));
      __wrapperRet = (AECSDbDispRepMember)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMember), __ret, false);
    }
    else {
      __wrapperRet = (AECSDbDispRepMember)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMember), __ret, true);
    }
    // This check comes after the wrappers are built, so an exception can leave an owning wrapper
    // already added to the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __wrapperRet;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership.
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispRepMember_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispRepMember_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The wrapper type is chosen from the native pointer, since no type is given, and ownership
    // stays native.
    Teigha.Core.OdRxObject __ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispRepMember_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public static new AECSDbDispRepMember createObject() {
    Teigha.Core.MemoryTransaction __mtrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The new native object follows the same ownership rule as cast.
    IntPtr __ret = CyneNix.AECSDbDispRepMember_createObject();
    AECSDbDispRepMember __wrapperRet = null;
    if (__mtrans != null) {
      __mtrans.AddObject((AECSDbDispRepMember)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMember), __ret, true));
      __wrapperRet = (AECSDbDispRepMember)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMember), __ret, false);
    }
    else {
      __wrapperRet = (AECSDbDispRepMember)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMember), __ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __wrapperRet;
  }

  public override ushort GetAECType() {
    ushort __ret = CyneNix.AECSDbDispRepMember_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void referenceModule() {
    CyneNix.AECSDbDispRepMember_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int returned natively is cast to OdResult unchecked.
    int __ret = CyneNix.AECSDbDispRepMember_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)__ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispRepMember_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Being new and static, this hides the base method, and it works on the raw pointer it is given.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string __ret = CyneNix.AECSDbDispRepMember_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Delegates to drawableType; it can be overridden without changing that method.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
  }

}

}
