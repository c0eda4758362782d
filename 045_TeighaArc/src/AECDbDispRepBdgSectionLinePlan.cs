/*
 * Wraps a native display-representation object in a managed class derived from
 * AECDbDispRepClipVol, and each member forwards to a CyneNix entry point with the stored pointer.
 * After every native call the code checks CyneNix.SWIGPendingException and rethrows any error
 * recorded during that call. New wrappers come from cast or createObject, which use the current
 * MemoryTransaction to decide which wrapper owns the native memory. Dispose releases that memory
 * at most once.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbDispRepBdgSectionLinePlan : AECDbDispRepClipVol {
  /// <summary>
  /// This class's own view of the native pointer, while the base class holds the upcast one; it
  /// becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepBdgSectionLinePlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepBdgSectionLinePlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepBdgSectionLinePlan obj) {
    // A null wrapper yields a zero handle, so native calls get a null pointer rather than throwing
    // here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete so that a repeated Dispose cannot delete the same
        // native object twice.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepBdgSectionLinePlan(swigCPtr);
        }
        // The handle is zeroed even when this wrapper never owned the memory, so later calls see
        // an empty pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepBdgSectionLinePlan cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr fromswigptr = CyneNix.AECDbDispRepBdgSectionLinePlan_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepBdgSectionLinePlan rettrMan = null;
    // With an open transaction, an owning wrapper is registered with it, and a second, non-owning
    // wrapper over the same pointer is returned, so the native object's lifetime follows the
    // transaction. Without a transaction, the caller gets the owning wrapper.
    if (mt != null) {
      mt.AddObject(rettrMan = (AECDbDispRepBdgSectionLinePlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan), fromswigptr, true));
      rettrMan = (AECDbDispRepBdgSectionLinePlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan), fromswigptr, false);
    } else {
      rettrMan = (AECDbDispRepBdgSectionLinePlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan), fromswigptr, true);
    }
    // Native errors are recorded rather than thrown across the boundary, and are rethrown here
    // after the wrapper is built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rettrMan;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the returned object leaves
    // the native descriptor in place.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepBdgSectionLinePlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepBdgSectionLinePlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The returned object is also wrapped without ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepBdgSectionLinePlan_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepBdgSectionLinePlan createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr fromswigptr = CyneNix.AECDbDispRepBdgSectionLinePlan_createObject();
    AECDbDispRepBdgSectionLinePlan rettrMan = null;
    // Same ownership split as in cast, applied to a newly created native object.
    if (mt != null) {
      mt.AddObject(rettrMan = (AECDbDispRepBdgSectionLinePlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan), fromswigptr, true));
      rettrMan = (AECDbDispRepBdgSectionLinePlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan), fromswigptr, false);
    } else {
      rettrMan = (AECDbDispRepBdgSectionLinePlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan), fromswigptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rettrMan;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepBdgSectionLinePlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepBdgSectionLinePlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepBdgSectionLinePlan_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status arrives as an int and is cast to OdResult unchanged.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepBdgSectionLinePlan_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Being static and taking a raw pointer, it can read the native class name of a pointer that no
  /// wrapper yet holds.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepBdgSectionLinePlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exposes the inherited drawableType through a virtual method that subclasses may override.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
