/*
 * Wraps a native window-assembly cross-section display representation in a managed class derived
 * from AECDbDispRepWindowAssembly. Members pass the pointer stored in swigCPtr to matching CyneNix
 * entry points and rethrow any exception left in CyneNix.SWIGPendingException after each call. The
 * factories cast and createObject give ownership of the native object to the current memory
 * transaction if one exists, or otherwise to the returned wrapper. Dispose deletes the native
 * object only when this wrapper owns it, and always zeroes the handle, so a disposed wrapper
 * passes a null pointer on later calls.
 */
using System;
using System.Runtime.InteropServices;
using Core = Teigha.Core;
using TD = Teigha.TD;

namespace Teigha.Arc
{

using System;
using System.Runtime.InteropServices;
using Core = Teigha.Core;
using TD = Teigha.TD;

public class AECDbDispRepWindowAssemblyXSection : AECDbDispRepWindowAssembly {
  /// <summary>
  /// Held in a HandleRef so this wrapper stays reachable until any native call that uses the
  /// pointer has returned.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private Object locker = new Object();
  /// <summary>
  /// CyneNix converts the pointer for the base constructor, while this class keeps cPtr as passed;
  /// the ownership flag goes to the base and is read back by Dispose.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWindowAssemblyXSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowAssemblyXSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepWindowAssemblyXSection obj) {
    // A null wrapper gives a zero handle, so native code sees a null pointer rather than this
    // method throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock makes the check-then-delete sequence atomic, so the native object is not deleted
    // twice.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete, so a repeated Dispose skips deletion.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWindowAssemblyXSection(swigCPtr);
        }
        // Applies whether or not this wrapper owned the object, so no wrapper keeps a pointer
        // after Dispose.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Always called, even for an already cleared handle, so the base can release its own state.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepWindowAssemblyXSection cast(Core.OdRxObject pObj) {
    // Inside a transaction the owning wrapper (true) goes to mtr and the caller receives a
    // non-owning one (false) over the same retval_ptr; outside one the caller's wrapper owns the
    // object.
    Core.MemoryTransaction mtr = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retval_ptr = CyneNix.AECDbDispRepWindowAssemblyXSection_cast(Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepWindowAssemblyXSection retval = null;
    if(mtr != null) {
      mtr.AddObject((AECDbDispRepWindowAssemblyXSection)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyXSection), retval_ptr, true));
      retval = ((AECDbDispRepWindowAssemblyXSection)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyXSection), retval_ptr, false));
    } else {
      retval = ((AECDbDispRepWindowAssemblyXSection)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyXSection), retval_ptr, true));
    }
    // Because this follows the wrapping, a native failure is thrown only after the transaction
    // already holds a wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public static Core.OdRxClass desc() {
    // Not owned by the returned wrapper, so disposing it leaves the class descriptor alone.
    Core.OdRxClass retval = ((Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbDispRepWindowAssemblyXSection_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public override Core.OdRxClass isA() {
    // Takes the instance pointer, so the result depends on this object, which the static desc
    // cannot do.
    Core.OdRxClass retval = ((Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbDispRepWindowAssemblyXSection_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public override Core.OdRxObject queryX(Core.OdRxClass protocolClass) {
    // Wrapped with ownership false and without a target type.
    Core.OdRxObject retval = Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowAssemblyXSection_queryX(swigCPtr, Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public static AECDbDispRepWindowAssemblyXSection createObject() {
    // Same ownership rule as cast: the transaction, if present, holds the owning wrapper.
    Core.MemoryTransaction mtr = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retval_ptr = CyneNix.AECDbDispRepWindowAssemblyXSection_createObject();
    AECDbDispRepWindowAssemblyXSection retval = null;
    if(mtr != null) {
      mtr.AddObject((AECDbDispRepWindowAssemblyXSection)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyXSection), retval_ptr, true));
      retval = ((AECDbDispRepWindowAssemblyXSection)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyXSection), retval_ptr, false));
    } else {
      retval = ((AECDbDispRepWindowAssemblyXSection)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyXSection), retval_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public override ushort GetAECType() {
    ushort retval = CyneNix.AECDbDispRepWindowAssemblyXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepWindowAssemblyXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Core.OdResult dxfInFields(TD.OdDbDxfFiler pFiler) {
    // Native code returns an int that is cast straight to Core.OdResult.
    int retval = CyneNix.AECDbDispRepWindowAssemblyXSection_dxfInFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Core.OdResult)retval;
  }

  public override void dxfOutFields(TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepWindowAssemblyXSection_dxfOutFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Works from a raw pointer, so it needs no wrapper instance.
    string retval = CyneNix.AECDbDispRepWindowAssemblyXSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Virtual, so subclasses can override the reported type while drawableType stays unchanged.
    return ((Core.OdGiDrawable)this).drawableType();
  }

}

}
