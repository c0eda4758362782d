/*
 * Wraps a native window-assembly plan display representation in a managed class derived from
 * AECDbDispRepWindowAssemblyPlan. Each member forwards to a matching CyneNix entry point, passing
 * the pointer held in swigCPtr, then checks CyneNix.SWIGPendingException and rethrows whatever the
 * native call left pending. The factories cast and createObject decide who owns the native object
 * by checking for an open memory transaction, and Dispose deletes it only when this wrapper owns
 * it. After Dispose, swigCPtr holds a zero handle, so instance members should not be called on a
 * disposed wrapper.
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

public class AECDbDispRepWindowAssemblyPlan50 : AECDbDispRepWindowAssemblyPlan {
  /// <summary>
  /// Native pointer for this level of the hierarchy; wrapping it in a HandleRef keeps this wrapper
  /// alive until a native call using the pointer returns.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private Object locker = new Object();
  /// <summary>
  /// The base constructor gets the pointer after CyneNix's upcast conversion, while this class
  /// stores cPtr as given; cMemoryOwn goes to the base, and Dispose reads the inherited swigCMemOwn
  /// flag to decide on deletion.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWindowAssemblyPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowAssemblyPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepWindowAssemblyPlan50 obj) {
    // A null wrapper maps to a zero handle, so native entry points receive a null pointer instead
    // of this method throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The whole release runs under the lock, so two threads cannot both see a nonzero handle and
    // delete the native object twice.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before the delete means a repeated Dispose cannot delete again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWindowAssemblyPlan50(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a non-owning
        // wrapper also stops referring to it.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Called on every Dispose, even when the handle was already zero, so the base always
      // releases its own state.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepWindowAssemblyPlan50 cast(Core.OdRxObject pObj) {
    // With a current transaction, two wrappers share retval_ptr: the owning one (true) is added to
    // mtr and the returned one holds false, so deletion is left to the transaction; with no
    // transaction the returned wrapper owns the object.
    Core.MemoryTransaction mtr = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retval_ptr = CyneNix.AECDbDispRepWindowAssemblyPlan50_cast(Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepWindowAssemblyPlan50 retval = null;
    if(mtr != null) {
      mtr.AddObject((AECDbDispRepWindowAssemblyPlan50)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan50), retval_ptr, true));
      retval = ((AECDbDispRepWindowAssemblyPlan50)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan50), retval_ptr, false));
    } else {
      retval = ((AECDbDispRepWindowAssemblyPlan50)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan50), retval_ptr, true));
    }
    // This check runs after wrapping, so a native failure surfaces here after the transaction has
    // already been given its wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public static Core.OdRxClass desc() {
    // The descriptor is wrapped with ownership false, so disposing the result never deletes it.
    Core.OdRxClass retval = ((Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbDispRepWindowAssemblyPlan50_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public override Core.OdRxClass isA() {
    // Unlike the static desc, this passes the instance pointer, so the answer depends on the
    // object itself.
    Core.OdRxClass retval = ((Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbDispRepWindowAssemblyPlan50_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public override Core.OdRxObject queryX(Core.OdRxClass protocolClass) {
    Core.OdRxObject retval = Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowAssemblyPlan50_queryX(swigCPtr, Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public static AECDbDispRepWindowAssemblyPlan50 createObject() {
    // Ownership follows the same rule as cast: inside a transaction the transaction holds the
    // owning wrapper and the caller a non-owning one.
    Core.MemoryTransaction mtr = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retval_ptr = CyneNix.AECDbDispRepWindowAssemblyPlan50_createObject();
    AECDbDispRepWindowAssemblyPlan50 retval = null;
    if(mtr != null) {
      mtr.AddObject((AECDbDispRepWindowAssemblyPlan50)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan50), retval_ptr, true));
      retval = ((AECDbDispRepWindowAssemblyPlan50)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan50), retval_ptr, false));
    } else {
      retval = ((AECDbDispRepWindowAssemblyPlan50)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan50), retval_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public override ushort GetAECType() {
    ushort retval = CyneNix.AECDbDispRepWindowAssemblyPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepWindowAssemblyPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Core.OdResult dxfInFields(TD.OdDbDxfFiler pFiler) {
    // The native result comes back as an int and is turned into Core.OdResult by a plain cast.
    int retval = CyneNix.AECDbDispRepWindowAssemblyPlan50_dxfInFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Core.OdResult)retval;
  }

  public override void dxfOutFields(TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepWindowAssemblyPlan50_dxfOutFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer rather than a wrapper, so it can be called before any wrapper exists.
    string retval = CyneNix.AECDbDispRepWindowAssemblyPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Being virtual, a subclass can change this answer while drawableType itself stays as it is.
    return ((Core.OdGiDrawable)this).drawableType();
  }

}

}
