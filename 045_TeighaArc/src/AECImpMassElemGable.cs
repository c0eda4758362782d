/*
 * Wraps a native gable mass element so managed code can create, cast, query, resize and serialize
 * it. Every method forwards `swigCPtr` to a static entry point on `CyneNix`, then rethrows any
 * exception the native side left pending. Object lifetime depends on the `swigCMemOwn` flag
 * inherited from the base class. `Dispose` deletes the native object only while this wrapper owns
 * it, then hands on to the base. `cast` and `createObject` decide ownership by whether a
 * `MemoryTransaction` is current.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpMassElemGable : AECImpMassElem {
  /// <summary>
  /// Pointer to the native object as this derived type; the base class holds its own upcast copy.
  /// `Dispose` sets it to `IntPtr.Zero`, so methods called after disposal pass a null pointer to
  /// native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock, so an explicit `Dispose` and the finalizer cannot both run the native
  /// delete.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpMassElemGable(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemGable_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpMassElemGable obj) {
    // A null wrapper maps to a zero handle, so callers can pass null through to native code
    // without a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpMassElemGable() {
    // The finalizer reuses `Dispose`; its handle and ownership checks make this a no-op for the
    // native part when `Dispose` already ran.
    Dispose();
  }
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Checked again inside the lock because another thread may have deleted the object
          // between the outer test and taking the lock. Ownership is cleared before the delete so
          // any later caller skips it.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassElemGable(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed even for non-owning wrappers, so a repeated `Dispose` skips the whole
      // native branch.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Derived cleanup runs first, then the base releases its own upcast pointer.
    base.Dispose();
  }

  new public static AECImpMassElemGable cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction temp = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECImpMassElemGable_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpMassElemGable __result = null;
    if(temp != null) {
      // With a transaction active, an owning wrapper is registered with it and a second,
      // non-owning wrapper is returned. Native deletion then follows the transaction, not the
      // returned object's disposal.
      temp.AddObject((__result = (AECImpMassElemGable)global::Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true)));
      __result = (AECImpMassElemGable)global::Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {
      // With no transaction, the returned wrapper owns the native object and deletes it on
      // `Dispose`.
      __result = (AECImpMassElemGable)global::Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    // The pending check runs after the wrapper is built. If it throws, `__result` is discarded,
    // though in the transaction case the owning wrapper is already registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Built with ownership false, so disposing the returned class descriptor never deletes the
    // native one.
    global::Teigha.Core.OdRxClass __ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemGable_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass __ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemGable_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is non-owning; what native code returns when the protocol is not supported is not
    // handled here.
    global::Teigha.Core.OdRxObject __ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemGable_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  new public static AECImpMassElemGable createObject() {
    global::Teigha.Core.MemoryTransaction temp = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECImpMassElemGable_createObject();
    AECImpMassElemGable __result = null;
    if(temp != null) {
      temp.AddObject((__result = (AECImpMassElemGable)global::Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true)));
      __result = (AECImpMassElemGable)global::Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {
      __result = (AECImpMassElemGable)global::Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassElemGable_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpMassElemGable_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native status arrives as an int and is cast to `OdResult` unchecked; C# enum casts
    // accept values outside the named members.
    int ret = CyneNix.AECImpMassElemGable_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassElemGable_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpMassElemGable_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassElemGable_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override AECDbMassElem.Type GetType() {
    // The int from native code is cast straight to `AECDbMassElem.Type` without validation.
    int ret = CyneNix.AECImpMassElemGable_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDbMassElem.Type)ret;
  }

  public override double GetWidth() {
    double ret = CyneNix.AECImpMassElemGable_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetDepth() {
    double ret = CyneNix.AECImpMassElemGable_GetDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetHeight() {
    double ret = CyneNix.AECImpMassElemGable_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the isoc wrapper, this element exposes a rise value alongside width, depth and height,
  /// each read directly from native code.
  /// </summary>
  public override double GetRise() {
    double ret = CyneNix.AECImpMassElemGable_GetRise(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetWidth(double dWidth) {
    CyneNix.AECImpMassElemGable_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetDepth(double dDepth) {
    CyneNix.AECImpMassElemGable_SetDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetHeight(double dHeight) {
    CyneNix.AECImpMassElemGable_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetRise(double dRise) {
    CyneNix.AECImpMassElemGable_SetRise(swigCPtr, dRise);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    // Scaling happens natively; the returned status reports failure instead of throwing, unless
    // native code leaves an exception pending.
    int ret = CyneNix.AECImpMassElemGable_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

}

}
