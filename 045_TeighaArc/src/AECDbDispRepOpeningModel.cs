/*
 * Exposes a native display-representation object to managed code through factory, cast,
 * class-query and DXF field methods, each forwarding to a matching CyneNix entry point. The
 * constructor stores the pointer for this class and hands the upcast pointer to
 * AECDbDispRepOpening, so both levels hold a handle to the same native object. After each native
 * call the code checks for a pending exception and rethrows it. Ownership is a flag: only an
 * owning wrapper deletes the native object on Dispose, and when a memory transaction is active the
 * owning wrapper is the one registered with the transaction.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

using Teigha.Core;

/**
<summary>The .NET wrapper class for the native class "OdArcAECDbDispRepOpeningModel" in the ARC SDK.</summary>
*/
public class AECDbDispRepOpeningModel : AECDbDispRepOpening {
  /// <summary>
  /// Handle for this class's view of the native object; the base class holds its own upcast handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose may delete the native object; the factories below pass true
  /// only for the wrapper meant to own it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepOpeningModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepOpeningModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepOpeningModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      // Both conditions are needed: a zeroed handle means already disposed, and a false flag means
      // another wrapper owns the object.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CyneNix.delete_AECDbDispRepOpeningModel(swigCPtr);
      }
      // Zeroing happens whether or not a delete ran, so every disposed wrapper ends in the same
      // state.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

/**
<summary>The OdRxObject class method "cast" wrapper.</summary>
*/
  public static new AECDbDispRepOpeningModel cast(OdRxObject pObj) {
    AECDbDispRepOpeningModel ret;
    // The transaction is read before the native cast, and its presence alone picks the branch: an
    // active one gets the owning wrapper while the caller gets a non-owning one over the same
    // pointer.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepOpeningModel_cast(OdRxObject.getCPtr(pObj));
    if (mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningModel), cPtr, true) as AECDbDispRepOpeningModel);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningModel), cPtr, false) as AECDbDispRepOpeningModel;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningModel), cPtr, true) as AECDbDispRepOpeningModel;
    // Raises any native failure as a managed exception before the caller sees a result.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdRxObject class method "desc" wrapper.</summary>
*/
  public new static OdRxClass desc()
  {
    // Class-level descriptor, fetched with no instance pointer and wrapped as non-owning.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepOpeningModel_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdRxObject class method "isA" wrapper.</summary>
*/
  public override OdRxClass isA()
  {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepOpeningModel_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdRxObject class method "queryX" wrapper.</summary>
*/
  public override OdRxObject queryX(OdRxClass protocolClass)
  {
    // Uses the untyped helper, so the managed type of the result is left to that helper; the
    // result is wrapped without ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepOpeningModel_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningModel class method "createObject" wrapper.</summary>
*/
  public static AECDbDispRepOpeningModel createObject() {
    AECDbDispRepOpeningModel ret;
    // Same ownership split as cast, applied to a freshly created native object.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepOpeningModel_createObject();
    if (mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningModel), cPtr, true) as AECDbDispRepOpeningModel);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningModel), cPtr, false) as AECDbDispRepOpeningModel;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpeningModel), cPtr, true) as AECDbDispRepOpeningModel;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningModel class method "GetAECType" wrapper.</summary>
*/
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepOpeningModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningModel class method "referenceModule" wrapper.</summary>
*/
  public void referenceModule() {
    CyneNix.AECDbDispRepOpeningModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
<summary>The OdArcAECDbDispRepOpeningModel class method "dxfInFields" wrapper.</summary>
*/
  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native return is an int; the cast to OdResult only relabels the value, so unnamed codes
    // pass through unchanged.
    int ret = CyneNix.AECDbDispRepOpeningModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

/**
<summary>The OdArcAECDbDispRepOpeningModel class method "dxfOutFields" wrapper.</summary>
*/
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepOpeningModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
<summary>The OdArcAECDbDispRepOpeningModel class method "getRealClassName" wrapper.</summary>
*/
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepOpeningModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType so the value can be overridden in a managed subclass.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType () { return drawableType(); }

}

}
