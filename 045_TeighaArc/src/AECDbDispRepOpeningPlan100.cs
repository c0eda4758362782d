/*
 * Gives managed code a handle on a native plan display representation that derives from
 * AECDbDispRepOpeningPlanCommonHatched, forwarding creation, casting, class queries and DXF field
 * I/O to CyneNix calls. The class keeps its own native pointer while the base class keeps the
 * upcast one, and both refer to the same object. Every forwarded call rethrows an exception the
 * native side left pending. Wrappers from createObject and cast own the native object unless a
 * memory transaction is active; in that case the transaction receives the owning wrapper and the
 * caller gets a non-owning one.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

using Teigha.Core;

/**
<summary>The .NET wrapper class for the native class "OdArcAECDbDispRepOpeningPlan100" in the ARC SDK.</summary>
*/
public class AECDbDispRepOpeningPlan100 : AECDbDispRepOpeningPlanCommonHatched {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base constructor is passed the upcast pointer while this class stores the original, so
  /// later calls here use the pointer typed for this class.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepOpeningPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepOpeningPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepOpeningPlan100 obj) {
    // For null input the result is a zero handle, which native calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      // The ownership flag is cleared before the native delete, so a second Dispose skips
      // deletion.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CyneNix.delete_AECDbDispRepOpeningPlan100(swigCPtr);
      }
      // After this, the wrapper holds a zero handle whether or not it owned the object; base
      // disposal runs inside the same lock.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

/**
<summary>The OdRxObject class method "cast" wrapper.</summary>
*/
  public static new AECDbDispRepOpeningPlan100 cast(OdRxObject pObj) {
    AECDbDispRepOpeningPlan100 ret;
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepOpeningPlan100_cast(OdRxObject.getCPtr(pObj));
    // An active transaction gets the wrapper built with ownership true; the returned wrapper is
    // built with false, so disposing it does not delete the native object. With no transaction,
    // the returned wrapper is the owner.
    if (mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlan100), cPtr, true) as AECDbDispRepOpeningPlan100);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlan100), cPtr, false) as AECDbDispRepOpeningPlan100;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlan100), cPtr, true) as AECDbDispRepOpeningPlan100;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdRxObject class method "desc" wrapper.</summary>
*/
  public new static OdRxClass desc()
  {
    // Needs no instance; the descriptor is wrapped with ownership false, so disposing that wrapper
    // cannot delete it.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepOpeningPlan100_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdRxObject class method "isA" wrapper.</summary>
*/
  public override OdRxClass isA()
  {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepOpeningPlan100_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdRxObject class method "queryX" wrapper.</summary>
*/
  public override OdRxObject queryX(OdRxClass protocolClass)
  {
    // The untyped helper picks the result's managed type; the result is never an owning wrapper.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepOpeningPlan100_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningPlan100 class method "createObject" wrapper.</summary>
*/
  public static AECDbDispRepOpeningPlan100 createObject() {
    AECDbDispRepOpeningPlan100 ret;
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepOpeningPlan100_createObject();
    // createObject follows the same split as cast: under a transaction, two wrappers share the new
    // pointer and only the transaction's one owns it.
    if (mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlan100), cPtr, true) as AECDbDispRepOpeningPlan100);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlan100), cPtr, false) as AECDbDispRepOpeningPlan100;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlan100), cPtr, true) as AECDbDispRepOpeningPlan100;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningPlan100 class method "GetAECType" wrapper.</summary>
*/
  public override ushort GetAECType() {
    // Returns the native type code unchanged.
    ushort ret = CyneNix.AECDbDispRepOpeningPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningPlan100 class method "referenceModule" wrapper.</summary>
*/
  public void referenceModule() {
    CyneNix.AECDbDispRepOpeningPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
<summary>The OdArcAECDbDispRepOpeningPlan100 class method "dxfInFields" wrapper.</summary>
*/
  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status is read as an int and converted to OdResult by cast alone, so values with
    // no named member are returned as they are.
    int ret = CyneNix.AECDbDispRepOpeningPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningPlan100 class method "dxfOutFields" wrapper.</summary>
*/
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepOpeningPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
<summary>The OdArcAECDbDispRepOpeningPlan100 class method "getRealClassName" wrapper.</summary>
*/
  protected static string getRealClassName(IntPtr ptr) {
    // Static and pointer-based, so it works on a pointer that has no wrapper.
    string ret = CyneNix.AECDbDispRepOpeningPlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Thin virtual forwarder to the inherited drawableType.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType () { return drawableType(); }

}

}
