/*
 * Gives .NET code access to a native display-representation object through thin forwarding
 * methods. Every call passes swigCPtr to a CyneNix native function and then checks for a pending
 * native exception, which is rethrown as a .NET exception. Wrappers are created directly from a
 * raw pointer or through cast and createObject, which choose between caller ownership and
 * ownership by the current MemoryTransaction. Dispose deletes the native object only when this
 * wrapper owns it and then zeroes the stored handle.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECDbDispRepMvBlockRefPlan50 : Teigha.Arc.AECDbDispRepMvBlockRef {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The upcast pointer goes to the base wrapper and the original pointer is stored here, so base
  /// and derived calls each use the pointer type they were built for.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepMvBlockRefPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMvBlockRefPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMvBlockRefPlan50 obj) {
    // Returns a zero handle for null, which native calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Resetting the flag first means later Dispose calls find nothing to delete, and a wrapper
        // that never owned the object just forgets its pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMvBlockRefPlan50(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not a handle was held, so the base wrapper always releases its own state.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepMvBlockRefPlan50 cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMvBlockRefPlan50_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepMvBlockRefPlan50 res = null;
    // When a transaction exists it receives an owning wrapper and frees the native object later;
    // the caller gets a second, non-owning wrapper over the same pointer. Otherwise the caller's
    // wrapper owns it.
    if (mgr != null) {
	  mgr.AddObject((AECDbDispRepMvBlockRefPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefPlan50), ret, true));
	  res = (AECDbDispRepMvBlockRefPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefPlan50), ret, false);
    } else {
	  res = (AECDbDispRepMvBlockRefPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefPlan50), ret, true);
    }
    // Placed after the wrappers are created, so when the native cast fails the exception is thrown
    // and res is discarded.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The result does not own the native class descriptor, so disposing it does not delete that
    // descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMvBlockRefPlan50_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMvBlockRefPlan50_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The protocol class is passed by its raw handle; the returned object is wrapped by the
    // untyped helper and not owned.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMvBlockRefPlan50_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbDispRepMvBlockRefPlan50 createObject() {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMvBlockRefPlan50_createObject();
    AECDbDispRepMvBlockRefPlan50 res = null;
    // Mirrors cast: ownership goes to the transaction when one is current, otherwise to the
    // returned wrapper.
    if (mgr != null) {
	  mgr.AddObject((AECDbDispRepMvBlockRefPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefPlan50), ret, true));
	  res = (AECDbDispRepMvBlockRefPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefPlan50), ret, false);
    } else {
	  res = (AECDbDispRepMvBlockRefPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRefPlan50), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMvBlockRefPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepMvBlockRefPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepMvBlockRefPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The integer result is cast to OdResult as it stands.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMvBlockRefPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Works from a raw pointer, so no wrapper is needed to ask the native side for the real class
    // name.
    string ret = CyneNix.AECDbDispRepMvBlockRefPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // A new virtual slot that hides the base member and returns drawableType() unchanged.
    return this.drawableType();
  }

}

}
