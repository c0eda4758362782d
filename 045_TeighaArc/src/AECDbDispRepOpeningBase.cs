/*
 * Wraps one native display-representation object so managed code can create it, cast to it, ask
 * for its class descriptor and run its DXF field reading and writing. Each instance keeps its own
 * native pointer, and the base class receives the upcast form of that pointer. Every native call
 * is followed by a pending-exception check that rethrows the native failure as a managed
 * exception. cast and createObject choose which wrapper owns the pointer from the current memory
 * transaction, and Dispose deletes the native object only through an owning wrapper.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

using Teigha.Core;

/**
<summary>The .NET wrapper class for the native class "OdArcAECDbDispRepOpeningBase" in the ARC SDK.</summary>
*/
public class AECDbDispRepOpeningBase : AECDbDispRep {
  /// <summary>
  /// Pointer as this class sees it; the base constructor got the upcast form, so each level of the
  /// hierarchy keeps and clears its own handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepOpeningBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepOpeningBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer instead of this
  /// method throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepOpeningBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      // Deletes only when a pointer is held and this wrapper owns it; clearing the flag first
      // means a repeated Dispose cannot delete the same object twice.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CyneNix.delete_AECDbDispRepOpeningBase(swigCPtr);
      }
      // The handle is zeroed even when nothing was deleted, so a disposed wrapper passes a null
      // pointer to later native calls; base disposal runs last.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

/**
<summary>The OdRxObject class method "cast" wrapper.</summary>
*/
  public static new AECDbDispRepOpeningBase cast(OdRxObject pObj) {
    AECDbDispRepOpeningBase ret;
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepOpeningBase_cast(OdRxObject.getCPtr(pObj));
    // With a transaction active, two wrappers share one pointer: the owning one goes to the
    // transaction and the caller receives one built with ownership false, so disposing it leaves
    // the native object alive. With no transaction, the caller's wrapper owns the pointer.
    if (mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningBase), cPtr, true) as AECDbDispRepOpeningBase);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningBase), cPtr, false) as AECDbDispRepOpeningBase;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningBase), cPtr, true) as AECDbDispRepOpeningBase;
    // The check comes after the wrappers are built, so a native failure is raised here, before the
    // result reaches the caller.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdRxObject class method "desc" wrapper.</summary>
*/
  public new static OdRxClass desc()
  {
    // Static lookup needing no instance; the descriptor is wrapped without ownership, so disposing
    // it never deletes it.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepOpeningBase_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdRxObject class method "isA" wrapper.</summary>
*/
  public override OdRxClass isA()
  {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepOpeningBase_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdRxObject class method "queryX" wrapper.</summary>
*/
  public override OdRxObject queryX(OdRxClass protocolClass)
  {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepOpeningBase_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningBase class method "createObject" wrapper.</summary>
*/
  public static AECDbDispRepOpeningBase createObject() {
    AECDbDispRepOpeningBase ret;
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepOpeningBase_createObject();
    if (mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningBase), cPtr, true) as AECDbDispRepOpeningBase);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningBase), cPtr, false) as AECDbDispRepOpeningBase;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningBase), cPtr, true) as AECDbDispRepOpeningBase;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningBase class method "GetAECType" wrapper.</summary>
*/
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepOpeningBase_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningBase class method "referenceModule" wrapper.</summary>
*/
  public void referenceModule() {
    CyneNix.AECDbDispRepOpeningBase_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
<summary>The OdArcAECDbDispRepOpeningBase class method "dxfInFields" wrapper.</summary>
*/
  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int status is cast directly to OdResult with no range check.
    int ret = CyneNix.AECDbDispRepOpeningBase_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningBase class method "dxfOutFields" wrapper.</summary>
*/
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepOpeningBase_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
<summary>The OdArcAECDbDispRepOpeningBase class method "getRealClassName" wrapper.</summary>
*/
  protected static string getRealClassName(IntPtr ptr) {
    // Works on a raw pointer, so it can be called for a pointer that has no wrapper.
    string ret = CyneNix.AECDbDispRepOpeningBase_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGiDrawable.DrawableType vb_drawableType () { return drawableType(); }

}

}
