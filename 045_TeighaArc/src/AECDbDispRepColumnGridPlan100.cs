/*
 * Wraps a native column grid display representation so .NET code can create, cast, query and read
 * or write it as DXF through CyneNix entry points. Each instance keeps its own native handle next
 * to the upcast handle held by the base class. Its ownership flag decides whether disposing it
 * deletes the native object. Every native call is followed by a check that rethrows any exception
 * the native side left pending.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbDispRepColumnGridPlan100 : AECDbDispRepColumnGrid {
  /// <summary>
  /// Pointer to this type's native object. HandleRef keeps this wrapper reachable while a native
  /// call is using it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepColumnGridPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepColumnGridPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepColumnGridPlan100 obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
    // a managed exception being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is cleared before the delete, so a repeated Dispose cannot delete the native
    // object twice. The handle is zeroed even when this wrapper did not own the object, and the
    // base is always disposed afterwards.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepColumnGridPlan100(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepColumnGridPlan100 cast(OdRxObject pObj) {
    // With a transaction open, an owning wrapper goes to the transaction and a non-owning one is
    // returned, so the native object lives until the transaction ends. Without one, the returned
    // wrapper owns it.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr intPtr = CyneNix.AECDbDispRepColumnGridPlan100_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepColumnGridPlan100 ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridPlan100), intPtr, true) as AECDbDispRepColumnGridPlan100);
      ret =  Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridPlan100), intPtr, false) as AECDbDispRepColumnGridPlan100;
    } else {
      ret =  Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridPlan100), intPtr, true) as AECDbDispRepColumnGridPlan100;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // Built with ownership false, so disposing the returned class description never deletes the
    // native one.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepColumnGridPlan100_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepColumnGridPlan100_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Unlike the other factories, this passes no target type, and the returned wrapper does not
    // own the object.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepColumnGridPlan100_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepColumnGridPlan100 createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr intPtr = CyneNix.AECDbDispRepColumnGridPlan100_createObject();
    AECDbDispRepColumnGridPlan100 ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridPlan100), intPtr, true) as AECDbDispRepColumnGridPlan100);
      ret =  Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridPlan100), intPtr, false) as AECDbDispRepColumnGridPlan100;
    } else {
      ret =  Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridPlan100), intPtr, true) as AECDbDispRepColumnGridPlan100;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepColumnGridPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepColumnGridPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is converted to OdResult only after the
    // pending-exception check.
    int ret = CyneNix.AECDbDispRepColumnGridPlan100_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepColumnGridPlan100_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and taking a raw pointer, so it works on a native object that has no wrapper.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepColumnGridPlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}

}
