/*
 * Wraps a native member-body modifier object for managed callers. Each method passes swigCPtr to a
 * CyneNix entry point and then rethrows any exception the native side left pending. Instances come
 * from createObject or cast, which set wrapper ownership by whether a memory transaction is
 * current. Dispose frees the native object only when this wrapper owns it. The modifier holds a
 * component index, an operation from the nested enum and a facet body that GetBody reads and
 * SetBody replaces, and it reads and writes DXF fields through a filer.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECSMemberBodyModifier : AECImpObj {
  /// <summary>
  /// Pointer to the native object as this type, kept apart from the upcast pointer given to the
  /// base class and zeroed on dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSMemberBodyModifier(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSMemberBodyModifier_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSMemberBodyModifier obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // managed code throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete call, so a repeated Dispose finds the flag false
        // or the handle zero and does not delete twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSMemberBodyModifier(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base cleanup runs even when this wrapper did not own the native object.
      base.Dispose(disposing);
    }
  }

  public enum OdGiVisualStyleProperties_Operation {
    eAdditive,
    eSubtractive,
    eReplace
  }

  public new static AECSMemberBodyModifier cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSMemberBodyModifier_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSMemberBodyModifier ret = null;
    // With a current transaction, an owning wrapper is registered with it and a second, non-owning
    // wrapper over the same pointer is returned, so disposing the returned object does not delete
    // the native one; without a transaction the caller's wrapper owns it.
    if(mtr != null) {
      mtr.AddObject((AECSMemberBodyModifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberBodyModifier), cPtr, true));
      ret = (AECSMemberBodyModifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberBodyModifier), cPtr, false);
    }
    else ret = (AECSMemberBodyModifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberBodyModifier), cPtr, true);
    // Native errors are recorded rather than thrown across the boundary; this check turns a
    // pending one into a managed exception after the wrapper is built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped as non-owning, so disposing it leaves the native descriptor
    // alone.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSMemberBodyModifier_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSMemberBodyModifier_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped as non-owning, and the helper, not this method, picks its managed
    // type.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSMemberBodyModifier_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECSMemberBodyModifier createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSMemberBodyModifier_createObject();
    AECSMemberBodyModifier ret = null;
    if(mtr != null) {
      mtr.AddObject((AECSMemberBodyModifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberBodyModifier), cPtr, true));
      ret = (AECSMemberBodyModifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberBodyModifier), cPtr, false);
    }
    else ret = (AECSMemberBodyModifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberBodyModifier), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECSMemberBodyModifier_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSMemberBodyModifier_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // A null filer reaches the native reader as a zero handle, and the native int is cast to
    // OdResult unchecked.
    int ret = CyneNix.AECSMemberBodyModifier_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult )ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSMemberBodyModifier_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetComponentIndex() {
    ushort ret = CyneNix.AECSMemberBodyModifier_GetComponentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComponentIndex(ushort iIndex) {
    // The index is a ushort, so only 0 to 65535 can be passed.
    CyneNix.AECSMemberBodyModifier_SetComponentIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGiVisualStyleProperties_Operation GetOperation() {
    int ret = CyneNix.AECSMemberBodyModifier_GetOperation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast without range checks: 0, 1 and 2 map to eAdditive, eSubtractive and
    // eReplace, and any other number yields an undeclared enum value rather than an error.
    return (OdGiVisualStyleProperties_Operation)ret;
  }

  public void SetOperation(OdGiVisualStyleProperties_Operation eType) {
    CyneNix.AECSMemberBodyModifier_SetOperation(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.FacetModeler.Body GetBody(out Teigha.FacetModeler.DeviationParams devDeviation) {
    // devDeviation is filled by the native call, and the returned body pointer is wrapped with
    // ownership set, unlike the non-owning wrappers from desc and isA.
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECSMemberBodyModifier_GetBody__SWIG_0(swigCPtr, out devDeviation), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.FacetModeler.Body GetBody() {
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECSMemberBodyModifier_GetBody__SWIG_1(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBody(Teigha.FacetModeler.Body bodyValue) {
    // A null bodyValue passes a zero handle to the native setter.
    CyneNix.AECSMemberBodyModifier_SetBody(swigCPtr, Teigha.FacetModeler.Body.getCPtr(bodyValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works on a raw pointer rather than swigCPtr, so it needs no wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSMemberBodyModifier_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
