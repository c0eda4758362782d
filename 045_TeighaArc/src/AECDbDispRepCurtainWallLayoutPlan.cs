/*
 * Wraps a native curtain wall layout plan display representation below
 * AECDbDispRepCurtainWallLayout, passing each call to the matching CyneNix function with the
 * stored handle. Every native call is followed by a check that throws any exception the native
 * side left pending. createObject and cast build the wrappers. If a MemoryTransaction is current,
 * an owning wrapper is added to it and the caller receives a non-owning one. Dispose deletes the
 * native object only when this wrapper owns it, and then always continues to the base Dispose.
 */
using System;
using System.Runtime.InteropServices;
                                          
using Teigha.Core;
using Teigha.TD;
namespace Teigha.Arc {
public class AECDbDispRepCurtainWallLayoutPlan : AECDbDispRepCurtainWallLayout {
  /// <summary>
  /// This class's view of the native pointer, hiding the parent's field; the parent itself was
  /// built from the AECDbDispRepCurtainWallLayoutPlan_SWIGUpcast result.
  /// </summary>
  new private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// The cMemoryOwn argument sets whether this wrapper deletes the native object on Dispose.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepCurtainWallLayoutPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCurtainWallLayoutPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepCurtainWallLayoutPlan obj) {
    // A null argument gives a handle whose pointer is IntPtr.Zero.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is dropped before deleting, so the native delete runs at most once through
        // this method.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCurtainWallLayoutPlan(swigCPtr);
        }
        // The handle is cleared whether or not it was owned, leaving the wrapper detached from the
        // native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose runs on every call, including calls where the handle was already zero.
      base.Dispose(disposing);
    }
  }
  public static new AECDbDispRepCurtainWallLayoutPlan cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutPlan_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepCurtainWallLayoutPlan ret = null;
    // While a transaction is current, the wrapper built with true is handed to it and the returned
    // one is built with false. Disposing the returned wrapper therefore leaves deletion to the
    // transaction's wrapper.
    if(mt != null)
    {
        mt.AddObject(((AECDbDispRepCurtainWallLayoutPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan), cPtr, true)));
        ret =  ((AECDbDispRepCurtainWallLayoutPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan), cPtr, false));
    }
    else
        ret = ((AECDbDispRepCurtainWallLayoutPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan), cPtr, true));
    // A native error surfaces only here, after any wrapper has been created and registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    // The descriptor is wrapped without ownership.
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepCurtainWallLayoutPlan_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepCurtainWallLayoutPlan_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The wrapper type is decided by Helpers.odrxCreateObjectInternal rather than fixed here, and
    // the result is not owned.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepCurtainWallLayoutPlan_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepCurtainWallLayoutPlan createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutPlan_createObject();
    AECDbDispRepCurtainWallLayoutPlan ret = null;
    if(mt != null)
    {
        mt.AddObject(((AECDbDispRepCurtainWallLayoutPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan), cPtr, true)));
        ret =  ((AECDbDispRepCurtainWallLayoutPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan), cPtr, false));
    }
    else
        ret = ((AECDbDispRepCurtainWallLayoutPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan), cPtr, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepCurtainWallLayoutPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepCurtainWallLayoutPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The integer from the native side is cast to OdResult unchecked.
    int ret = CyneNix.AECDbDispRepCurtainWallLayoutPlan_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepCurtainWallLayoutPlan_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static lookup on a raw pointer, so no managed instance is needed.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepCurtainWallLayoutPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overridable forwarder to the inherited drawableType.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
