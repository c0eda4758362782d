/*
 * Wraps a native plan display-properties member in a managed class. Each method forwards swigCPtr
 * to a matching CyneNix entry point and then rethrows any exception the native side left pending.
 * Object-returning calls (cast, createObject, the five component getters and GetHatchByIndex) wrap
 * the pointer according to the current MemoryTransaction, which decides whether the transaction or
 * the caller owns it. Value getters and setters for the cut plane and its flags pass plain values
 * straight through. Dispose deletes the native object only while owned, zeroes the handle and
 * chains to the base.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECSDbDispPropsMemberPlan : AECSDbDispPropsMemberProjected {
  /// <summary>
  /// Pointer used by every native call in this class. It is set in the constructor and reset to
  /// zero by Dispose, after which calls pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base, AECSDbDispPropsMemberProjected, receives the upcast pointer, while swigCPtr keeps
  /// cPtr as given. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSDbDispPropsMemberPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispPropsMemberPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECSDbDispPropsMemberPlan obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete stops a second Dispose from deleting the same
          // object again.
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispPropsMemberPlan(swigCPtr);
        }
        // A zeroed handle makes any repeated Dispose skip this block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not this class had a live handle, inside the same lock, so the base always
      // releases its own state.
      base.Dispose(disposing);
    }
  }

  public new static AECSDbDispPropsMemberPlan cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSDbDispPropsMemberPlan __result;
    // With a transaction open, one owning wrapper is registered with the transaction and a second,
    // non-owning wrapper for the same pointer is returned, so disposing the result never deletes
    // the object. With no transaction, the returned wrapper owns it.
    if (mt != null)
    {
      AECSDbDispPropsMemberPlan tmpRetValForDispose = (AECSDbDispPropsMemberPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberPlan), __ret, true);
      mt.AddObject(tmpRetValForDispose);
      __result = (AECSDbDispPropsMemberPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberPlan), __ret, false);
    }
    else
      __result = (AECSDbDispPropsMemberPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberPlan), __ret, true);
    // The check comes after wrapping, so a native failure is raised here as a managed exception
    // instead of the wrapper being returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper does not own the class object, so disposing it leaves the native
    // class intact. isA follows the same rule.
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispPropsMemberPlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispPropsMemberPlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The helper is called without a typeof argument, unlike desc and isA, and the returned
    // wrapper does not own the object.
    Teigha.Core.OdRxObject __ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispPropsMemberPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public static AECSDbDispPropsMemberPlan createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberPlan_createObject();
    AECSDbDispPropsMemberPlan __result;
    // Same ownership split as cast, applied to a newly created native object.
    if (mt != null)
    {
      AECSDbDispPropsMemberPlan tmpRetValForDispose = (AECSDbDispPropsMemberPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberPlan), __ret, true);
      mt.AddObject(tmpRetValForDispose);
      __result = (AECSDbDispPropsMemberPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberPlan), __ret, false);
    }
    else
      __result = (AECSDbDispPropsMemberPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMemberPlan), __ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public override ushort GetAECType() {
    ushort __ret = CyneNix.AECSDbDispPropsMemberPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void referenceModule() {
    CyneNix.AECSDbDispPropsMemberPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int __ret = CyneNix.AECSDbDispPropsMemberPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int status is cast to OdResult without mapping.
    return (Teigha.Core.OdResult)__ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispPropsMemberPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Follows the transaction pattern of cast with the untyped helper, casting the result to
  /// AECDispCompEnt. A non-null object of another type would throw InvalidCastException, while a
  /// null pointer yields null. The four visible and hidden component getters below repeat this
  /// pattern exactly, each through its own native entry point.
  /// </summary>
  public AECDispCompEnt GetAxisComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberPlan_GetAxisComp(swigCPtr);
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

  public AECDispCompEnt GetAboveVisibleComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberPlan_GetAboveVisibleComp(swigCPtr);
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

  public AECDispCompEnt GetBelowVisibleComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberPlan_GetBelowVisibleComp(swigCPtr);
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

  public AECDispCompEnt GetAboveHiddenComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberPlan_GetAboveHiddenComp(swigCPtr);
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

  public AECDispCompEnt GetBelowHiddenComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberPlan_GetBelowHiddenComp(swigCPtr);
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

  /// <summary>
  /// iIndex goes to native code with no managed range check, so what an out-of-range index returns
  /// is decided there. The result is cast to AECDispCompHatch, so a non-null object of another type
  /// throws InvalidCastException. Ownership follows the transaction pattern, so each call produces
  /// a new wrapper even for the same index.
  /// </summary>
  public AECDispCompHatch GetHatchByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECSDbDispPropsMemberPlan_GetHatchByIndex(swigCPtr, iIndex);
    AECDispCompHatch __result;
    if (mt != null)
    {
      AECDispCompHatch tmpRetValForDispose = (AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
      mt.AddObject(tmpRetValForDispose);
      __result = (AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    }
    else
      __result = (AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public uint GetCountHatchComps() {
    // Returns a plain value, so no wrapper or transaction handling is needed.
    uint __ret = CyneNix.AECSDbDispPropsMemberPlan_GetCountHatchComps(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public double GetCutPlane() {
    // The height is returned as the native side stores it, with no managed validation or rounding.
    // SetCutPlane passes its argument through the same way.
    double __ret = CyneNix.AECSDbDispPropsMemberPlan_GetCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void SetCutPlane(double dHeight) {
    CyneNix.AECSDbDispPropsMemberPlan_SetCutPlane(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsOverrideCutPlane() {
    // The override flag and the cut-plane height are read and written by separate native calls.
    // Setting one here does not change the other.
    bool __ret = CyneNix.AECSDbDispPropsMemberPlan_IsOverrideCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void SetIsOverrideCutPlane(bool bOverride) {
    CyneNix.AECSDbDispPropsMemberPlan_SetIsOverrideCutPlane(swigCPtr, bOverride);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsTrueCutBody() {
    // Plain boolean getter; SetIsTrueCutBody below writes the same native setting.
    bool __ret = CyneNix.AECSDbDispPropsMemberPlan_IsTrueCutBody(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void SetIsTrueCutBody(bool bTrueCut) {
    CyneNix.AECSDbDispPropsMemberPlan_SetIsTrueCutBody(swigCPtr, bTrueCut);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsUseABIfNonIntersecting() {
    // Plain boolean getter paired with SetIsUseABIfNonIntersecting. Neither call touches the
    // cut-plane height or the other flags.
    bool __ret = CyneNix.AECSDbDispPropsMemberPlan_IsUseABIfNonIntersecting(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void SetIsUseABIfNonIntersecting(bool bUse) {
    CyneNix.AECSDbDispPropsMemberPlan_SetIsUseABIfNonIntersecting(swigCPtr, bUse);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    // The database handle comes from getCPtr, so a null pDb reaches native code as a null pointer.
    CyneNix.AECSDbDispPropsMemberPlan_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works on a raw pointer and needs no wrapper instance. Because it is new rather than override,
  /// it hides the base version only when called through this type.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string __ret = CyneNix.AECSDbDispPropsMemberPlan_getRealClassName(ptr);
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
