/*
 * Wraps a native object of the 100 variant of the roof slab plan display representation. Calls go
 * through CyneNix with this class's own handle, and after every call any pending native error is
 * rethrown. The constructor upcasts the pointer for the AECDbDispRepRoofSlabPlan base and keeps
 * the raw one here. cast and createObject decide ownership from the current memory transaction,
 * and Dispose frees the native object once, only if owned, before handing over to the base.
 */
namespace Teigha.Arc {
public class AECDbDispRepRoofSlabPlan100 : global::Teigha.Arc.AECDbDispRepRoofSlabPlan {
  /// <summary>
  /// Handle used for every instance call of this class. It is separate from the base's upcast
  /// handle and is set to zero by Dispose.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepRoofSlabPlan100(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRoofSlabPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepRoofSlabPlan100 obj) {
    // A null argument yields a zero handle, which native code sees as a null pointer.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // The flag is cleared before the delete and the handle is zeroed after, so a second Dispose
      // skips straight to base.Dispose without deleting again.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRoofSlabPlan100(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // The base class then runs its own cleanup on its upcast handle.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepRoofSlabPlan100 cast(global::Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction mTrans = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepRoofSlabPlan100_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepRoofSlabPlan100 ret = null;
    // While a transaction is active, the transaction holds an owning wrapper and the caller gets a
    // non-owning one over the same pointer. With no transaction, the returned wrapper owns the
    // native object.
    if (null != mTrans) {
      mTrans.AddObject((AECDbDispRepRoofSlabPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan100), cPtr, true));
      ret = (AECDbDispRepRoofSlabPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan100), cPtr, false);
    } else {
      ret = (AECDbDispRepRoofSlabPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan100), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new global::Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoofSlabPlan100_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoofSlabPlan100_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    global::Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRoofSlabPlan100_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base createObject. Because it is static, the call site's named type picks which
  /// native object is built.
  /// </summary>
  public static new AECDbDispRepRoofSlabPlan100 createObject() {
    global::Teigha.Core.MemoryTransaction mTrans = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepRoofSlabPlan100_createObject();
    AECDbDispRepRoofSlabPlan100 ret = null;
    if (null != mTrans) {
      mTrans.AddObject((AECDbDispRepRoofSlabPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan100), cPtr, true));
      ret = (AECDbDispRepRoofSlabPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan100), cPtr, false);
    } else {
      ret = (AECDbDispRepRoofSlabPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan100), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepRoofSlabPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new rather than override, so calling it through an AECDbDispRepRoofSlabPlan reference
  /// runs the base's native entry instead of this one.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepRoofSlabPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    // The integer status is cast straight to OdResult.
    int ret = CyneNix.AECDbDispRepRoofSlabPlan100_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepRoofSlabPlan100_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works from a raw pointer, so no wrapper is needed to ask for the native class name.
  /// </summary>
  protected static new string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepRoofSlabPlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base virtual and simply returns drawableType.
  /// </summary>
  public override global::Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
