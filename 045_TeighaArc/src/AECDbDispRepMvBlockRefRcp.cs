/*
 * Exposes a native display-representation object to .NET through a wrapper whose methods each call
 * one CyneNix native function with swigCPtr. After each native call the code checks for a pending
 * native exception and rethrows it before returning. Who frees the native object is fixed at
 * creation: cast and createObject give ownership to the current MemoryTransaction when there is
 * one, otherwise to the returned wrapper. Dispose honours that choice, deleting only when owning,
 * and leaves a zero handle behind.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECDbDispRepMvBlockRefRcp : Teigha.Arc.AECDbDispRepMvBlockRef {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Two pointers are kept: the base class stores the upcast form and this class stores the
  /// original form for its own native calls.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepMvBlockRefRcp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMvBlockRefRcp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMvBlockRefRcp obj) {
    // Null yields a zero handle rather than an exception, so optional arguments can be passed as
    // null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing ownership before deleting makes a second Dispose a no-op for the native object.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMvBlockRefRcp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Always called, so base cleanup happens even if this level had nothing to free.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepMvBlockRefRcp cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMvBlockRefRcp_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepMvBlockRefRcp res = null;
    // Two wrappers share the pointer when a transaction is current: the transaction holds the
    // owning one and frees the native object with the transaction, and the caller receives a
    // non-owning one. With no transaction the caller's wrapper owns it.
    if (mgr != null) {
	  mgr.AddObject((AECDbDispRepMvBlockRefRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefRcp), ret, true));
	  res = (AECDbDispRepMvBlockRefRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefRcp), ret, false);
    } else {
	  res = (AECDbDispRepMvBlockRefRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefRcp), ret, true);
    }
    // A pending native exception is raised here, after wrapping, so the caller sees the exception
    // instead of the wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Wrapped without ownership, so the descriptor outlives the returned wrapper.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMvBlockRefRcp_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMvBlockRefRcp_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses the untyped helper since the extension can be any class; the wrapper does not own it.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMvBlockRefRcp_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbDispRepMvBlockRefRcp createObject() {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMvBlockRefRcp_createObject();
    AECDbDispRepMvBlockRefRcp res = null;
    // Same choice as cast: transaction-owned when a transaction is current, caller-owned
    // otherwise.
    if (mgr != null) {
	  mgr.AddObject((AECDbDispRepMvBlockRefRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefRcp), ret, true));
	  res = (AECDbDispRepMvBlockRefRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefRcp), ret, false);
    } else {
	  res = (AECDbDispRepMvBlockRefRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefRcp), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMvBlockRefRcp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepMvBlockRefRcp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepMvBlockRefRcp_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int from native code becomes an OdResult by a plain cast.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMvBlockRefRcp_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Static and pointer-based, so it can name the native class for a pointer that has no wrapper
    // yet.
    string ret = CyneNix.AECDbDispRepMvBlockRefRcp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Hides the base member as a new virtual and forwards to drawableType().
    return this.drawableType();
  }

}

}
