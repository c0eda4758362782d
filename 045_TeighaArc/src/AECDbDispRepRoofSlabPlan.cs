/*
 * Wraps a native roof slab plan display representation object in a managed class. Each method
 * forwards to CyneNix with the stored native handle, then rethrows any native error that is
 * pending as a managed exception. The constructor keeps the raw pointer for this class and gives
 * an upcast pointer to the base wrapper. cast and createObject set ownership depending on whether
 * a memory transaction is active, and Dispose deletes the native object only while this wrapper
 * still owns it.
 */
namespace Teigha.Arc {
public class AECDbDispRepRoofSlabPlan : global::Teigha.Arc.AECDbDispRepSlabPlan {
  /// <summary>
  /// This class's own view of the native object, kept beside the base class's upcast handle. Every
  /// instance call passes it on, and it becomes zero after Dispose.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepRoofSlabPlan(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRoofSlabPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepRoofSlabPlan obj) {
    // A null wrapper maps to a zero handle, so native code is handed a null pointer instead of a
    // managed exception being raised here.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // The delete runs at most once because the ownership flag is cleared before deleting and the
      // handle is zeroed after. For an owned wrapper disposed twice, the first call deletes and
      // zeroes the handle, and the second call finds zero and goes straight to base.Dispose.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRoofSlabPlan(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Reached whether or not a handle remained, so the base wrapper always gets to release its
      // own state.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepRoofSlabPlan cast(global::Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction mTrans = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepRoofSlabPlan_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepRoofSlabPlan ret = null;
    // With a transaction active, two wrappers share cPtr. The owning one goes to the transaction
    // and the caller gets a non-owning one, so disposing the returned object does not delete the
    // native object. Without a transaction the caller's wrapper is the owner.
    if (null != mTrans) {
      mTrans.AddObject((AECDbDispRepRoofSlabPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan), cPtr, true));
      ret = (AECDbDispRepRoofSlabPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan), cPtr, false);
    } else {
      ret = (AECDbDispRepRoofSlabPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan), cPtr, true);
    }
    // Native errors are recorded during the call rather than thrown across the boundary, and this
    // check raises them only after the wrapper has been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new global::Teigha.Core.OdRxClass desc() {
    // The class descriptor wrapper is non-owning, so disposing it leaves the native descriptor
    // alive.
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoofSlabPlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoofSlabPlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    // Uses the untyped factory because the returned object's class depends on protocolClass. The
    // result does not own the native object.
    global::Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRoofSlabPlan_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepRoofSlabPlan createObject() {
    global::Teigha.Core.MemoryTransaction mTrans = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepRoofSlabPlan_createObject();
    AECDbDispRepRoofSlabPlan ret = null;
    if (null != mTrans) {
      mTrans.AddObject((AECDbDispRepRoofSlabPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan), cPtr, true));
      ret = (AECDbDispRepRoofSlabPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan), cPtr, false);
    } else {
      ret = (AECDbDispRepRoofSlabPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabPlan), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepRoofSlabPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepRoofSlabPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult without translation.
    int ret = CyneNix.AECDbDispRepRoofSlabPlan_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepRoofSlabPlan_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can be called on a pointer that has no wrapper yet.
  /// </summary>
  protected static new string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepRoofSlabPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual so that subclasses can override it; it only forwards to drawableType.
  /// </summary>
  public virtual global::Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
