/*
 * Wraps a native layout-curve display representation so that .NET can create, cast, query and file
 * it. Each method calls CyneNix with the pointer in swigCPtr and then throws any exception the
 * native side left pending. Ownership of the native memory goes to the current MemoryTransaction
 * when one exists, and otherwise to the wrapper returned from cast or createObject. Dispose
 * deletes the native object only when this wrapper owns it, and it zeroes swigCPtr, after which
 * the other members should not be used.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbDispRepLayoutCurve : AECDbDispRep {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base gets the upcast pointer and this class keeps cPtr unchanged. cMemoryOwn controls
  /// whether Dispose will delete the object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepLayoutCurve(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepLayoutCurve_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepLayoutCurve obj) {
    // A null wrapper becomes a zero handle rather than causing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Clearing swigCMemOwn first means a repeated Dispose cannot delete the native object twice.
    // The handle becomes zero even for non-owning wrappers, and base.Dispose always runs.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepLayoutCurve(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepLayoutCurve cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepLayoutCurve_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepLayoutCurve ret = null;
    
    // When a transaction exists, it keeps the owning wrapper and the caller gets a non-owning one
    // over the same pointer. When none exists, the returned wrapper owns the memory.
    if(mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepLayoutCurve), cPtr, true));
      ret = (AECDbDispRepLayoutCurve)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepLayoutCurve), cPtr, false);
    }
    else
      ret = (AECDbDispRepLayoutCurve)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepLayoutCurve), cPtr, true);
    
    // Checking after the wrapper is built turns a native failure during the cast into a .NET
    // exception before the result is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepLayoutCurve_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // The class descriptor returned by isA is wrapped without ownership, so it is never deleted
    // through this wrapper.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepLayoutCurve_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepLayoutCurve_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepLayoutCurve createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepLayoutCurve_createObject();
    AECDbDispRepLayoutCurve ret = null;
    
    if(mt != null)
    {
      // This is the same ownership split as in cast, applied to a newly created native object.
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepLayoutCurve), cPtr, true));
      ret = (AECDbDispRepLayoutCurve)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepLayoutCurve), cPtr, false);
    }
    else
      ret = (AECDbDispRepLayoutCurve)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepLayoutCurve), cPtr, true);
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepLayoutCurve_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepLayoutCurve_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native int status from reading DXF fields is returned as OdResult.
    int ret = CyneNix.AECDbDispRepLayoutCurve_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    // Writing DXF fields returns no status, so failures show up only through the pending-exception
    // check.
    CyneNix.AECDbDispRepLayoutCurve_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepLayoutCurve_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This returns the inherited drawableType unchanged, and subclasses may override it.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }   

}

}
