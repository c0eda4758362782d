/*
 * Lets managed code drive a native plan display representation, sharing the hatched-plan base with
 * AECDbDispRepOpeningPlan100 and following the same forwarding pattern. Each method passes the
 * stored handle to a CyneNix entry point, then rethrows any exception the native side left pending
 * before it returns. The constructor splits the pointer between this class and the upcast base,
 * and Dispose releases the native object only from the wrapper that owns it. Under an active
 * memory transaction, the factory methods give ownership to a wrapper registered with the
 * transaction and return a second, non-owning wrapper to the caller.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

using Teigha.Core;

/**
<summary>The .NET wrapper class for the native class "OdArcAECDbDispRepOpeningPlan50" in the ARC SDK.</summary>
*/
public class AECDbDispRepOpeningPlan50 : AECDbDispRepOpeningPlanCommonHatched {
  /// <summary>
  /// Typed pointer for this class, used by every instance call below; zeroed on Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepOpeningPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepOpeningPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    // Kept alongside the base's upcast handle; cMemoryOwn, passed through to the base, later
    // controls whether Dispose deletes the native object.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepOpeningPlan50 obj) {
    // A null argument maps to a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      // No delete happens for a non-owning or already disposed wrapper; clearing the flag first
      // stops a repeated Dispose from deleting twice.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CyneNix.delete_AECDbDispRepOpeningPlan50(swigCPtr);
      }
      // The handle is reset unconditionally, then the base class disposes its own part under the
      // same lock.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

/**
<summary>The OdRxObject class method "cast" wrapper.</summary>
*/
  public static new AECDbDispRepOpeningPlan50 cast(OdRxObject pObj) {
    AECDbDispRepOpeningPlan50 ret;
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepOpeningPlan50_cast(OdRxObject.getCPtr(pObj));
    // The branch depends only on whether a transaction is active: if so, the owning wrapper is
    // registered with it and the caller gets a wrapper built with ownership false over the same
    // pointer.
    if (mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlan50), cPtr, true) as AECDbDispRepOpeningPlan50);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlan50), cPtr, false) as AECDbDispRepOpeningPlan50;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlan50), cPtr, true) as AECDbDispRepOpeningPlan50;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdRxObject class method "desc" wrapper.</summary>
*/
  public new static OdRxClass desc()
  {
    // Static descriptor lookup; the wrapper is non-owning, so disposing it never deletes the
    // descriptor.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepOpeningPlan50_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdRxObject class method "isA" wrapper.</summary>
*/
  public override OdRxClass isA()
  {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepOpeningPlan50_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdRxObject class method "queryX" wrapper.</summary>
*/
  public override OdRxObject queryX(OdRxClass protocolClass)
  {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepOpeningPlan50_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningPlan50 class method "createObject" wrapper.</summary>
*/
  public static AECDbDispRepOpeningPlan50 createObject() {
    AECDbDispRepOpeningPlan50 ret;
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepOpeningPlan50_createObject();
    // Same ownership split as cast for the new object: with no transaction, the returned wrapper
    // alone owns it and deletes it on Dispose.
    if (mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlan50), cPtr, true) as AECDbDispRepOpeningPlan50);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlan50), cPtr, false) as AECDbDispRepOpeningPlan50;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningPlan50), cPtr, true) as AECDbDispRepOpeningPlan50;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningPlan50 class method "GetAECType" wrapper.</summary>
*/
  public override ushort GetAECType() {
    // Passes the native type code back as it is.
    ushort ret = CyneNix.AECDbDispRepOpeningPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningPlan50 class method "referenceModule" wrapper.</summary>
*/
  public void referenceModule() {
    CyneNix.AECDbDispRepOpeningPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
<summary>The OdArcAECDbDispRepOpeningPlan50 class method "dxfInFields" wrapper.</summary>
*/
  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepOpeningPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The cast to OdResult does not check the value, so an unnamed code returns as it is.
    return (OdResult)ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningPlan50 class method "dxfOutFields" wrapper.</summary>
*/
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepOpeningPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
<summary>The OdArcAECDbDispRepOpeningPlan50 class method "getRealClassName" wrapper.</summary>
*/
  protected static string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer rather than a wrapper, so no instance is needed.
    string ret = CyneNix.AECDbDispRepOpeningPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType through a virtual method a subclass can override.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType () { return drawableType(); }

}

}
