/*
 * Wraps the Plan100 railing display representation on top of the AECDbDispRepRailingPlanCommon
 * wrapper. Each call goes to a Plan100-specific CyneNix entry point with this object's handle,
 * followed by a check that rethrows any pending native exception. Whether the native object is
 * deleted on Dispose depends on the inherited swigCMemOwn flag. cast and createObject set that
 * flag depending on whether a memory transaction is current when they run.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECDbDispRepRailingPlan100 : Teigha.Arc.AECDbDispRepRailingPlanCommon {
  /// <summary>
  /// This class's pointer, kept apart from the upcast pointer passed to
  /// AECDbDispRepRailingPlanCommon. Dispose sets it back to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer returned by the Plan100 upcast call, while this field keeps the
  /// original. cMemoryOwn is passed on and becomes the shared ownership flag.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepRailingPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRailingPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepRailingPlan100 obj) {
    // For null it returns a zero handle, so native calls get a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance keeps concurrent Dispose calls from both seeing ownership and deleting
    // twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete, so a second Dispose on this wrapper does not
          // delete again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRailingPlan100(swigCPtr);
        }
        // The handle is cleared whether the delete ran or not, leaving the wrapper with no native
        // pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal is reached on every call, whatever the handle's state.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepRailingPlan100 cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction transaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A null argument reaches the native cast as a zero handle.
    IntPtr ptr = CyneNix.AECDbDispRepRailingPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepRailingPlan100 ret = null;
    // When a transaction is current, an owning wrapper is added to it and the caller gets a second
    // wrapper with ownership off over the same pointer. Disposing that result does not delete the
    // native object.
    if (transaction != null) {
      transaction.AddObject(((AECDbDispRepRailingPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan100), ptr, true)));
      ret = ((AECDbDispRepRailingPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan100), ptr, false));
    }
    else {
      // Without a transaction, disposing the returned wrapper deletes the native object.
      ret = ((AECDbDispRepRailingPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan100), ptr, true));
    }
    // Wrappers are created before this check, so they exist even if the native cast reported an
    // error.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is created with ownership off. new hides the base desc().
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRailingPlan100_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Returns the runtime class of the native object itself, through this class's handle.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRailingPlan100_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The untyped helper chooses the wrapper type for the result, which it does not own.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRailingPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same transaction-dependent ownership split as cast, applied to a new native object.
  /// </summary>
  public static new AECDbDispRepRailingPlan100 createObject() {
    global::Teigha.Core.MemoryTransaction transaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepRailingPlan100_createObject();
    AECDbDispRepRailingPlan100 ret = null;
    if (transaction != null) {
      transaction.AddObject(((AECDbDispRepRailingPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan100), ptr, true)));
      ret = ((AECDbDispRepRailingPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan100), ptr, false));
    }
    else {
      ret = ((AECDbDispRepRailingPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan100), ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // An override, so base-typed references also reach this Plan100 entry point.
    ushort ret = CyneNix.AECDbDispRepRailingPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-virtual, so calling it through a base-typed reference does not reach this Plan100 entry
  /// point.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispRepRailingPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int result is cast to OdResult as is.
    int ret = CyneNix.AECDbDispRepRailingPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes through the filer handle, which is a zero handle when pFiler is null.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepRailingPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Works on a raw pointer, so it can be used without a wrapper instance. It hides the base
    // method.
    string ret = CyneNix.AECDbDispRepRailingPlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// new virtual starts a separate slot from the base one. This method returns drawableType().
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}
}
