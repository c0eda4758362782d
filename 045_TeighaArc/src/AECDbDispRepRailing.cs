/*
 * Wraps a native railing display representation so .NET code can use it. Each instance holds a
 * handle to the native object, and each method passes that handle to an entry point on CyneNix,
 * then rethrows any exception the native side left pending. The static cast and createObject
 * methods build wrappers whose ownership depends on whether a memory transaction is current.
 * Dispose deletes the native object only while this wrapper still owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECDbDispRepRailing : Teigha.Arc.AECDbDispRep {
  /// <summary>
  /// Pointer as given to the constructor, used for this class's own native calls. The base class
  /// instead gets the upcast form of it. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer after the CyneNix upcast call, while swigCPtr keeps it
  /// unchanged. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepRailing(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRailing_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepRailing obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance keeps two threads from both passing the ownership check and deleting
    // the same native object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated Dispose cannot free the object a
          // second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRailing(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so it no longer
        // points at native memory.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs on every call, even when the handle was already zero.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepRailing cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction transaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepRailing_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepRailing ret = null;
    // With a transaction, two wrappers share one pointer: the owning one is added to the
    // transaction and the caller gets a non-owning one, so disposing the result leaves the native
    // object alone. Without a transaction, the returned wrapper owns it.
    if (transaction != null) {
      transaction.AddObject(((AECDbDispRepRailing)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailing), ptr, true)));
      ret = ((AECDbDispRepRailing)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailing), ptr, false));
    }
    else {
      ret = ((AECDbDispRepRailing)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailing), ptr, true));
    }
    // The wrappers are built before the pending check, so wrapper creation runs even when the
    // native cast failed.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership off, since this call does not hand it over to
    // the caller.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRailing_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRailing_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result goes through the untyped helper with ownership off, so the concrete wrapper type
    // is left to that helper.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRailing_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbDispRepRailing createObject() {
    global::Teigha.Core.MemoryTransaction transaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepRailing_createObject();
    AECDbDispRepRailing ret = null;
    if (transaction != null) {
      transaction.AddObject(((AECDbDispRepRailing)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailing), ptr, true)));
      ret = ((AECDbDispRepRailing)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailing), ptr, false));
    }
    else {
      ret = ((AECDbDispRepRailing)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailing), ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepRailing_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-virtual: a subclass that hides it with new runs its own version only when called through a
  /// reference of that subclass's type.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispRepRailing_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult unchanged.
    int ret = CyneNix.AECDbDispRepRailing_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepRailing_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and taking a raw pointer, so it needs no wrapper instance. It hides the base method
  /// rather than overriding it.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepRailing_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// new virtual opens a fresh slot, so calls through a base-typed reference still reach the base
  /// vb_drawableType. This one returns drawableType().
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}
}
