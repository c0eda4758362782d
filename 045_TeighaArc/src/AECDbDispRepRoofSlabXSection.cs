/*
 * Wraps a native roof-slab cross-section display representation object for .NET. Each instance
 * holds a HandleRef to the native object, and its methods forward to CyneNix; after a forwarded
 * call returns, any native exception left pending is rethrown. Instances come from createObject or
 * cast, which set ownership according to the current MemoryTransaction. Dispose deletes the native
 * object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECDbDispRepRoofSlabXSection : AECDbDispRepRoofSlab {
  /// <summary>
  /// Native pointer as this derived type, kept apart from the base's upcast pointer; Dispose resets
  /// it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new Object();

  /// <summary>
  /// The base receives the pointer converted by AECDbDispRepRoofSlabXSection_SWIGUpcast, while this
  /// class keeps the unconverted cPtr. cMemoryOwn goes to the base and decides whether Dispose
  /// deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepRoofSlabXSection(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRoofSlabXSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepRoofSlabXSection obj) {
    // A null wrapper yields a zero handle, so callers can pass possibly-null objects to native
    // calls without checking first.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance stops two threads from both seeing a nonzero handle and deleting the
    // native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated Dispose can never reach the
          // delete again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRoofSlabXSection(swigCPtr);
        }
        // With the handle zeroed, later Dispose calls skip straight to base.Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose runs on every call, whether or not this wrapper owned or still held the
      // native object.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepRoofSlabXSection cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepRoofSlabXSection_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepRoofSlabXSection ret = null;
    // With an open transaction, two wrappers share cPtr: the owning one (true) goes to the
    // transaction and the caller gets a non-owning one (false). Without a transaction, the
    // caller's wrapper is the owner.
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabXSection), cPtr, true) as AECDbDispRepRoofSlabXSection);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabXSection), cPtr, false) as AECDbDispRepRoofSlabXSection;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabXSection), cPtr, true) as AECDbDispRepRoofSlabXSection;
    // The pending exception is rethrown only after the wrapper was built and, inside a
    // transaction, already registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so this wrapper's ownership flag is
    // not set for it.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepRoofSlabXSection_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepRoofSlabXSection_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Uses the untyped helper because the result may be of whatever class protocolClass asks for.
    // The wrapper is non-owning.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRoofSlabXSection_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepRoofSlabXSection createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepRoofSlabXSection_createObject();
    AECDbDispRepRoofSlabXSection ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabXSection), cPtr, true) as AECDbDispRepRoofSlabXSection);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabXSection), cPtr, false) as AECDbDispRepRoofSlabXSection;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabXSection), cPtr, true) as AECDbDispRepRoofSlabXSection;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepRoofSlabXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepRoofSlabXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult unchanged.
    int ret = CyneNix.AECDbDispRepRoofSlabXSection_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepRoofSlabXSection_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepRoofSlabXSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the inherited drawableType result. Being virtual, it can be overridden without
  /// touching drawableType.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}

}
