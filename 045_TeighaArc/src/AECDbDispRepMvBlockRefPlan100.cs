/*
 * Wraps a native display-representation object for .NET callers. Each public method forwards to a
 * CyneNix native entry point with the pointer held in swigCPtr, then rethrows any exception the
 * native side left pending. Instances come from the constructor given a raw pointer, or from cast
 * and createObject, which decide who owns the native memory depending on whether a
 * MemoryTransaction is current. Dispose frees the native object only while this wrapper owns it,
 * and afterwards the stored handle is zero.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECDbDispRepMvBlockRefPlan100 : Teigha.Arc.AECDbDispRepMvBlockRef {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base wrapper gets the pointer converted by the upcast call, while this class keeps the
  /// unconverted pointer, so each level of the hierarchy calls native code with the pointer form it
  /// expects.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepMvBlockRefPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMvBlockRefPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMvBlockRefPlan100 obj) {
    // A null wrapper maps to a zero handle, so null can be passed straight into native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the native delete so a repeated Dispose cannot free the same
        // object twice; a non-owning wrapper only drops its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMvBlockRefPlan100(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed on every call, even when the handle was already zero.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepMvBlockRefPlan100 cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMvBlockRefPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepMvBlockRefPlan100 res = null;
    // With a transaction active, two wrappers are built over one pointer: the owning one is handed
    // to the transaction, which then controls when the native object is freed, and the returned
    // one does not own it. Without a transaction the returned wrapper owns the object itself.
    if (mgr != null) {
	  mgr.AddObject((AECDbDispRepMvBlockRefPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefPlan100), ret, true));
	  res = (AECDbDispRepMvBlockRefPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefPlan100), ret, false);
    } else {
	  res = (AECDbDispRepMvBlockRefPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefPlan100), ret, true);
    }
    // This check runs after wrapping, so a native error is rethrown here and the wrapper built
    // above is never returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing the result leaves the native class
    // descriptor alive.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMvBlockRefPlan100_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMvBlockRefPlan100_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The untyped helper is used because the extension object can be of any class; the result does
    // not own it.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMvBlockRefPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbDispRepMvBlockRefPlan100 createObject() {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMvBlockRefPlan100_createObject();
    AECDbDispRepMvBlockRefPlan100 res = null;
    // Same ownership split as cast: the transaction keeps the owning wrapper and the caller gets a
    // non-owning one.
    if (mgr != null) {
	  mgr.AddObject((AECDbDispRepMvBlockRefPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefPlan100), ret, true));
	  res = (AECDbDispRepMvBlockRefPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefPlan100), ret, false);
    } else {
	  res = (AECDbDispRepMvBlockRefPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefPlan100), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMvBlockRefPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepMvBlockRefPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepMvBlockRefPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status arrives as an int and is cast to OdResult with no range check.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMvBlockRefPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer rather than a wrapper, so it can be called on a pointer that has no
    // wrapper yet.
    string ret = CyneNix.AECDbDispRepMvBlockRefPlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Declared new virtual, so it hides the base member and simply reports drawableType() for this
    // object.
    return this.drawableType();
  }

}

}
