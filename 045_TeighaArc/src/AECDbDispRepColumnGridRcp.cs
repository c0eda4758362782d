/*
 * Wraps a native column grid display representation behind CyneNix calls so .NET code can create
 * it, cast to it, query protocol extensions and read or write its DXF fields. Each wrapper holds a
 * handle for this type and passes an upcast handle to its base. cast and createObject look for a
 * current MemoryTransaction to decide whether the caller or the transaction owns the native
 * object. Any exception left pending by native code is rethrown after each call.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbDispRepColumnGridRcp : AECDbDispRepColumnGrid {
  /// <summary>
  /// Native pointer for this exact type. HandleRef keeps the wrapper alive during calls that use
  /// it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepColumnGridRcp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepColumnGridRcp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepColumnGridRcp obj) {
    // Null maps to a zero handle, so native code sees a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The native object is deleted only when this wrapper owns it. The flag is reset first to
    // prevent a double delete, the handle is always zeroed, and then the base disposes.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepColumnGridRcp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepColumnGridRcp cast(OdRxObject pObj) {
    // Under a transaction, two wrappers share the pointer: the owning one goes to the transaction,
    // and the non-owning one is returned. With no transaction, the returned wrapper owns it.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr intPtr = CyneNix.AECDbDispRepColumnGridRcp_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepColumnGridRcp ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridRcp), intPtr, true) as AECDbDispRepColumnGridRcp);
      ret =  Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridRcp), intPtr, false) as AECDbDispRepColumnGridRcp;
    } else {
      ret =  Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridRcp), intPtr, true) as AECDbDispRepColumnGridRcp;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // A non-owning wrapper, so the class description outlives it.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepColumnGridRcp_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepColumnGridRcp_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // No target type is passed, and the wrapper is non-owning.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepColumnGridRcp_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepColumnGridRcp createObject() {
    // Follows the same transaction-based ownership rule as cast.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr intPtr = CyneNix.AECDbDispRepColumnGridRcp_createObject();
    AECDbDispRepColumnGridRcp ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridRcp), intPtr, true) as AECDbDispRepColumnGridRcp);
      ret =  Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridRcp), intPtr, false) as AECDbDispRepColumnGridRcp;
    } else {
      ret =  Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridRcp), intPtr, true) as AECDbDispRepColumnGridRcp;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepColumnGridRcp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepColumnGridRcp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The int status is converted to OdResult after the exception check.
    int ret = CyneNix.AECDbDispRepColumnGridRcp_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepColumnGridRcp_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and taking a raw pointer, so no wrapper is needed.
    string ret = CyneNix.AECDbDispRepColumnGridRcp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}

}
