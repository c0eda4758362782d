/*
 * Gives .NET access to a native column grid display representation: creating it, casting to it,
 * reading its class description and moving its fields to and from DXF filers. The constructor
 * stores this type's own pointer and hands an upcast pointer to the base class. The ownership flag
 * decides whether Dispose deletes the native object. After each native call, a pending native
 * exception is rethrown as a managed one.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbDispRepColumnGridPlan50 : AECDbDispRepColumnGrid {
  /// <summary>
  /// Holds the native pointer for this exact type, separate from the base class's upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepColumnGridPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepColumnGridPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepColumnGridPlan50 obj) {
    // A null argument yields a zero handle rather than an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock serializes disposal. Clearing swigCMemOwn before calling delete keeps a second
    // Dispose from freeing the object again, and the base class is disposed whether or not
    // anything was deleted here.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepColumnGridPlan50(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepColumnGridPlan50 cast(OdRxObject pObj) {
    // If a MemoryTransaction is current, it receives the owning wrapper and the caller gets a
    // non-owning one, so the object is released with the transaction. Otherwise the caller's
    // wrapper owns the object.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr intPtr = CyneNix.AECDbDispRepColumnGridPlan50_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepColumnGridPlan50 ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridPlan50), intPtr, true) as AECDbDispRepColumnGridPlan50);
      ret =  Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridPlan50), intPtr, false) as AECDbDispRepColumnGridPlan50;
    } else {
      ret =  Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridPlan50), intPtr, true) as AECDbDispRepColumnGridPlan50;
    }
    // This check runs after the wrapper is built, so a native failure still reaches the caller as
    // an exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepColumnGridPlan50_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Returned without ownership: the wrapper never deletes the native class description.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepColumnGridPlan50_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepColumnGridPlan50_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepColumnGridPlan50 createObject() {
    // Same ownership split as cast, applied to a newly created native object.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr intPtr = CyneNix.AECDbDispRepColumnGridPlan50_createObject();
    AECDbDispRepColumnGridPlan50 ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridPlan50), intPtr, true) as AECDbDispRepColumnGridPlan50);
      ret =  Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridPlan50), intPtr, false) as AECDbDispRepColumnGridPlan50;
    } else {
      ret =  Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridPlan50), intPtr, true) as AECDbDispRepColumnGridPlan50;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepColumnGridPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepColumnGridPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The int result is checked for a pending exception before being converted to OdResult.
    int ret = CyneNix.AECDbDispRepColumnGridPlan50_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepColumnGridPlan50_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepColumnGridPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType through an overridable method.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}

}
