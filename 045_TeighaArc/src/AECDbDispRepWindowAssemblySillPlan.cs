/*
 * Wraps a native window-assembly sill plan display representation in a managed class derived from
 * AECDbDispRepWindowAssembly. Every member hands the pointer in swigCPtr to a matching CyneNix
 * entry point and afterwards rethrows any exception recorded in CyneNix.SWIGPendingException.
 * Objects come from cast or createObject, which give ownership of the native object either to the
 * current memory transaction or to the returned wrapper. Dispose deletes the native object only
 * for an owning wrapper and then zeroes the handle, so calls after Dispose pass a null pointer.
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

public class AECDbDispRepWindowAssemblySillPlan : AECDbDispRepWindowAssembly {
  /// <summary>
  /// The HandleRef pairs the native pointer with this wrapper, keeping the wrapper from being
  /// collected while a native call is still using it.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private Object locker = new Object();
  /// <summary>
  /// The base receives the upcast form of the pointer from CyneNix while this level keeps cPtr
  /// unchanged, so each level passes its own pointer form to its own native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWindowAssemblySillPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowAssemblySillPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepWindowAssemblySillPlan obj) {
    // A null wrapper yields a zero handle, which reaches native code as a null pointer.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the whole body stops two concurrent calls from both deleting the same native object.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so a second Dispose finds nothing to own.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWindowAssemblySillPlan(swigCPtr);
        }
        // Reached for owning and non-owning wrappers alike, so neither keeps the old pointer.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the base always gets to release its own
      // state.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepWindowAssemblySillPlan cast(Core.OdRxObject pObj) {
    // Example: with a transaction open, two wrappers are made over retval_ptr, one owning and
    // handed to mtr, one non-owning and returned; without a transaction a single owning wrapper is
    // returned.
    Core.MemoryTransaction mtr = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retval_ptr = CyneNix.AECDbDispRepWindowAssemblySillPlan_cast(Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepWindowAssemblySillPlan retval = null;
    if(mtr != null) {
      mtr.AddObject((AECDbDispRepWindowAssemblySillPlan)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblySillPlan), retval_ptr, true));
      retval = ((AECDbDispRepWindowAssemblySillPlan)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblySillPlan), retval_ptr, false));
    } else {
      retval = ((AECDbDispRepWindowAssemblySillPlan)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblySillPlan), retval_ptr, true));
    }
    // Checked only after wrapping, so a native error is raised after the transaction already holds
    // its wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public static Core.OdRxClass desc() {
    // Ownership false: the class descriptor is only borrowed by the returned wrapper.
    Core.OdRxClass retval = ((Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbDispRepWindowAssemblySillPlan_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public override Core.OdRxClass isA() {
    // Passes the instance pointer, so unlike desc the result depends on this object.
    Core.OdRxClass retval = ((Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbDispRepWindowAssemblySillPlan_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public override Core.OdRxObject queryX(Core.OdRxClass protocolClass) {
    // Wrapped without ownership, and through odrxCreateObjectInternal, which is not given a target
    // type.
    Core.OdRxObject retval = Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowAssemblySillPlan_queryX(swigCPtr, Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public static AECDbDispRepWindowAssemblySillPlan createObject() {
    // Same ownership split as cast: the transaction, when present, holds the owning wrapper.
    Core.MemoryTransaction mtr = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retval_ptr = CyneNix.AECDbDispRepWindowAssemblySillPlan_createObject();
    AECDbDispRepWindowAssemblySillPlan retval = null;
    if(mtr != null) {
      mtr.AddObject((AECDbDispRepWindowAssemblySillPlan)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblySillPlan), retval_ptr, true));
      retval = ((AECDbDispRepWindowAssemblySillPlan)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblySillPlan), retval_ptr, false));
    } else {
      retval = ((AECDbDispRepWindowAssemblySillPlan)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblySillPlan), retval_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public override ushort GetAECType() {
    ushort retval = CyneNix.AECDbDispRepWindowAssemblySillPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepWindowAssemblySillPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Core.OdResult dxfInFields(TD.OdDbDxfFiler pFiler) {
    // The int from native code is cast directly to Core.OdResult.
    int retval = CyneNix.AECDbDispRepWindowAssemblySillPlan_dxfInFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Core.OdResult)retval;
  }

  public override void dxfOutFields(TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepWindowAssemblySillPlan_dxfOutFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and pointer-based, so no wrapper is needed to ask for the name.
    string retval = CyneNix.AECDbDispRepWindowAssemblySillPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Virtual, so a subclass can return a different value without touching drawableType.
    return ((Core.OdGiDrawable)this).drawableType();
  }

}

}
