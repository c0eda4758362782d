/*
 * Wraps a native stair body modifier for managed callers. Each member forwards to a CyneNix entry
 * point using the native handle in swigCPtr, then rethrows any error the native call left pending
 * in CyneNix.SWIGPendingException. Instances come from cast or createObject, where the current
 * MemoryTransaction decides which wrapper owns the native object; Dispose deletes that object only
 * through the owning wrapper. Component, operation and body are read and written on the native
 * side, and nothing is cached here.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECStairBodyModifier : Teigha.Arc.AECImpObj {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by AECStairBodyModifier_SWIGUpcast, while
  /// swigCPtr keeps the original one, so base members and the calls here each use the pointer for
  /// their own native type; cMemoryOwn decides whether Dispose may delete the native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECStairBodyModifier(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairBodyModifier_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECStairBodyModifier obj) {
    // A null wrapper maps to a zero handle, so a null argument reaches native calls as an empty
    // pointer instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the native delete, so a repeated Dispose finds it
        // false and does not delete again; the handle is zeroed either way, so later calls see an
        // empty pointer.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECStairBodyModifier(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public enum Component {
    eTread,
    eLanding,
    eRiser,
    eStringer
  }

  public static new AECStairBodyModifier cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECStairBodyModifier_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECStairBodyModifier pReturnType = null;
    // With an active transaction, two wrappers share the pointer ret: the owning one goes to the
    // transaction, and the caller gets a non-owning one, so disposing the result leaves the native
    // object alive until the transaction releases it. Without a transaction, the returned wrapper
    // owns the object and its Dispose deletes it.
    if(mt != null)
    {
                mt.AddObject((Teigha.Arc.AECStairBodyModifier) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairBodyModifier), ret, true));
                pReturnType = (AECStairBodyModifier) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairBodyModifier), ret, false);
    }
    else
                pReturnType = (AECStairBodyModifier) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairBodyModifier), ret, true);
            // The pending-error check runs only after the wrappers are built, so by the time it
            // throws, a transaction may already hold a wrapper for ret.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return pReturnType;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Class descriptors are wrapped with ownership false here and in isA, so disposing them never
    // deletes the native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairBodyModifier_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairBodyModifier_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is built by odrxCreateObjectInternal with no target type, returned as a plain
    // OdRxObject, and does not own the native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStairBodyModifier_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECStairBodyModifier createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECStairBodyModifier_createObject();
    AECStairBodyModifier pReturnType = null;
    if(mt != null)
    {
                mt.AddObject((Teigha.Arc.AECStairBodyModifier) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairBodyModifier), ret, true));
                pReturnType = (AECStairBodyModifier) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairBodyModifier), ret, false);
    }
    else
                pReturnType = (AECStairBodyModifier) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairBodyModifier), ret, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return pReturnType;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECStairBodyModifier_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECStairBodyModifier_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is cast straight to OdResult, so a failed read is
  /// reported through the return value unless a native error is also pending.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECStairBodyModifier_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECStairBodyModifier_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Underlying values are 0, 1 and 4, and GetOperation casts the native int unchecked, so a native
  /// 2 would come back as an unnamed enum value instead of failing.
  /// </summary>
  public enum OdGiVisualStyleProperties_Operation {
    eAdditive,
    eSubtractive = 1,
    eReplace = 4
  }

  public new Teigha.Arc.AECStairBodyModifier.Component GetComponent() {
    Teigha.Arc.AECStairBodyModifier.Component ret = (Teigha.Arc.AECStairBodyModifier.Component)CyneNix.AECStairBodyModifier_GetComponent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum crosses as its int value, eTread 0 through eStringer 3, in declaration order.
  /// </summary>
  public new void SetComponentIndex(Teigha.Arc.AECStairBodyModifier.Component eComponent) {
    CyneNix.AECStairBodyModifier_SetComponentIndex(swigCPtr, (int)eComponent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new Teigha.Arc.AECStairBodyModifier.OdGiVisualStyleProperties_Operation GetOperation() {
    Teigha.Arc.AECStairBodyModifier.OdGiVisualStyleProperties_Operation ret = (Teigha.Arc.AECStairBodyModifier.OdGiVisualStyleProperties_Operation)CyneNix.AECStairBodyModifier_GetOperation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetOperation(Teigha.Arc.AECStairBodyModifier.OdGiVisualStyleProperties_Operation eType) {
    CyneNix.AECStairBodyModifier_SetOperation(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new Teigha.FacetModeler.Body GetBody(out Teigha.FacetModeler.DeviationParams devDeviation) {
    // Both overloads wrap the returned native body with ownership true, so each call yields a
    // separate Body wrapper the caller must dispose; this overload also fills devDeviation through
    // the out parameter.
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECStairBodyModifier_GetBody__SWIG_0(swigCPtr, out devDeviation), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new Teigha.FacetModeler.Body GetBody() {
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECStairBodyModifier_GetBody__SWIG_1(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetBody(Teigha.FacetModeler.Body bodyValue) {
    // Only the native handle of bodyValue is passed, and the managed Body stays with the caller.
    CyneNix.AECStairBodyModifier_SetBody(swigCPtr, Teigha.FacetModeler.Body.getCPtr(bodyValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Static and taking a raw pointer, so the native class name can be read before any wrapper
    // exists for that pointer.
    string ret = CyneNix.AECStairBodyModifier_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
