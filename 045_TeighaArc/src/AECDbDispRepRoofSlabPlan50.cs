/*
 * Wraps a native object of the 50 variant of the roof slab plan display representation. It follows
 * the same forwarding pattern as its base: each call passes this class's handle to CyneNix and
 * throws any pending native error afterwards. The constructor upcasts the pointer for the
 * AECDbDispRepRoofSlabPlan base and keeps the raw one. cast and createObject choose owning or
 * non-owning wrappers from the current memory transaction, and Dispose deletes the native object
 * only if owned, then chains to the base.
 */
namespace Teigha.Arc {
public class AECDbDispRepRoofSlabPlan50 : global::Teigha.Arc.AECDbDispRepRoofSlabPlan {
  /// <summary>
  /// Raw-pointer handle for this class's native calls. It stays distinct from the base's upcast
  /// handle and is reset to zero in Dispose.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepRoofSlabPlan50(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRoofSlabPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepRoofSlabPlan50 obj) {
    // Gives a zero handle for null, so a null pointer reaches native code.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Ownership is cleared before the delete and the handle is zeroed after it, so repeated
      // Dispose calls cannot delete twice. A non-owning wrapper just drops its handle.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRoofSlabPlan50(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Always chained, even when the handle was already zero, so the base releases its state.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepRoofSlabPlan50 cast(global::Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction mTrans = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepRoofSlabPlan50_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepRoofSlabPlan50 ret = null;
    // Both wrappers point at cPtr. The transaction keeps the owning one and the caller receives
    // one that will not delete on Dispose. Without a transaction the returned wrapper owns the
    // native object.
    if (null != mTrans) {
      mTrans.AddObject((AECDbDispRepRoofSlabPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan50), cPtr, true));
      ret = (AECDbDispRepRoofSlabPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan50), cPtr, false);
    } else {
      ret = (AECDbDispRepRoofSlabPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan50), cPtr, true);
    }
    // Native failures surface here as a thrown exception, not as a null return.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new global::Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoofSlabPlan50_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoofSlabPlan50_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    // Result type follows protocolClass, so the untyped factory is used and the wrapper does not
    // own the native object.
    global::Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRoofSlabPlan50_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and hides the base createObject, so the type named at the call site decides the native
  /// class created.
  /// </summary>
  public static new AECDbDispRepRoofSlabPlan50 createObject() {
    global::Teigha.Core.MemoryTransaction mTrans = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepRoofSlabPlan50_createObject();
    AECDbDispRepRoofSlabPlan50 ret = null;
    if (null != mTrans) {
      mTrans.AddObject((AECDbDispRepRoofSlabPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan50), cPtr, true));
      ret = (AECDbDispRepRoofSlabPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan50), cPtr, false);
    } else {
      ret = (AECDbDispRepRoofSlabPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan50), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepRoofSlabPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Marked new, so a call through a base-typed reference reaches the base's native entry, not the
  /// 50 one.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepRoofSlabPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    // The int result is converted to OdResult without mapping.
    int ret = CyneNix.AECDbDispRepRoofSlabPlan50_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepRoofSlabPlan50_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer and needs no wrapper instance.
  /// </summary>
  protected static new string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepRoofSlabPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Override of the base virtual that just returns drawableType.
  /// </summary>
  public override global::Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
