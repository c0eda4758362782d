/*
 * Wraps a native display-properties member object in a managed class. Every method passes swigCPtr
 * to a matching CyneNix entry point, then rethrows any exception the native side left pending.
 * cast, createObject and the three component getters wrap the returned pointer according to the
 * current MemoryTransaction, so either the transaction or the caller owns the native object.
 * Dispose deletes the native object only while this wrapper owns it, then chains to the base,
 * which holds its own upcast pointer. After Dispose the handle is zero, so any later call passes a
 * null pointer to native code.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECSDbDispPropsMemberLogical : AECSDbDispPropsMember {
  /// <summary>
  /// Pointer used by every native call in this class. It is set once in the constructor and reset
  /// to zero by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer converted by the upcast call, while swigCPtr keeps cPtr
  /// unchanged. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSDbDispPropsMemberLogical(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispPropsMemberLogical_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECSDbDispPropsMemberLogical obj) {
    // A null wrapper maps to a zero handle, so native functions receive a null pointer rather than
    // this line throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete means a second Dispose finds it false and skips
          // the delete.
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispPropsMemberLogical(swigCPtr);
        }
        // With the handle zeroed, a repeated Dispose skips this whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs whether or not the handle was already zero, so the base always gets to release
      // its own state, and it runs inside the same lock.
      base.Dispose(disposing);
    }
  }

  public new static AECSDbDispPropsMemberLogical cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberLogical_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSDbDispPropsMemberLogical __result;
    // With a transaction open, two wrappers are built for the same pointer. An owning one is
    // registered with the transaction, and a non-owning one is returned, so disposing the result
    // never deletes the object. Without a transaction, the returned wrapper owns the object
    // itself.
    if (mt != null)
    {
      AECSDbDispPropsMemberLogical tmpRetValForDispose = (AECSDbDispPropsMemberLogical)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberLogical), __ret, true);
      mt.AddObject(tmpRetValForDispose);
      __result = (AECSDbDispPropsMemberLogical)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberLogical), __ret, false);
    }
    else
      __result = (AECSDbDispPropsMemberLogical)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberLogical), __ret, true);
    // The check runs after wrapping, so a native failure surfaces here as a managed exception
    // instead of the wrapper being returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
    // never deletes it. isA does the same for the object's own class.
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispPropsMemberLogical_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispPropsMemberLogical_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses the helper without a typeof argument, unlike desc and isA, and does not take ownership
    // of the result.
    Teigha.Core.OdRxObject __ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispPropsMemberLogical_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public static AECSDbDispPropsMemberLogical createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberLogical_createObject();
    AECSDbDispPropsMemberLogical __result;
    // Same ownership split as cast, applied to a freshly created native object.
    if (mt != null)
    {
      AECSDbDispPropsMemberLogical tmpRetValForDispose = (AECSDbDispPropsMemberLogical)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberLogical), __ret, true);
      mt.AddObject(tmpRetValForDispose);
      __result = (AECSDbDispPropsMemberLogical)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberLogical), __ret, false);
    }
    else
      __result = (AECSDbDispPropsMemberLogical)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberLogical), __ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public override ushort GetAECType() {
    ushort __ret = CyneNix.AECSDbDispPropsMemberLogical_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void referenceModule() {
    CyneNix.AECSDbDispPropsMemberLogical_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int __ret = CyneNix.AECSDbDispPropsMemberLogical_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status arrives as an int and is cast to OdResult unchanged.
    return (Teigha.Core.OdResult)__ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispPropsMemberLogical_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the transaction pattern of cast with the untyped helper. The result is cast to
  /// AECDispCompEnt, so a non-null object of another type throws InvalidCastException, while a null
  /// pointer yields null. GetConnectionComp and GetTrimPlanesComp work the same way.
  /// </summary>
  public AECDispCompEnt GetCurveComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberLogical_GetCurveComp(swigCPtr);
    AECDispCompEnt __result;
    if (mt != null)
    {
      AECDispCompEnt tmpRetValForDispose = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
      mt.AddObject(tmpRetValForDispose);
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    }
    else
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public AECDispCompEnt GetConnectionComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberLogical_GetConnectionComp(swigCPtr);
    AECDispCompEnt __result;
    if (mt != null)
    {
      AECDispCompEnt tmpRetValForDispose = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
      mt.AddObject(tmpRetValForDispose);
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    }
    else
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public AECDispCompEnt GetTrimPlanesComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberLogical_GetTrimPlanesComp(swigCPtr);
    AECDispCompEnt __result;
    if (mt != null)
    {
      AECDispCompEnt tmpRetValForDispose = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
      mt.AddObject(tmpRetValForDispose);
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    }
    else
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECSDbDispPropsMemberLogical_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works on a raw pointer and needs no wrapper instance. Being new rather than override, it hides
  /// the base version only when called through this type.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string __ret = CyneNix.AECSDbDispPropsMemberLogical_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }




  /// <summary>
  /// Exposes the inherited drawableType through a virtual method that subclasses can override.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
