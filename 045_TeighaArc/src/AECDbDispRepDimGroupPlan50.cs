/*
 * Wraps a native subtype of AECDbDispRepDimGroup as a direct subclass, parallel to the other plan
 * classes. Every member calls this subtype's CyneNix entry point with the stored typed pointer,
 * then checks for a pending native exception and throws it. The base receives an upcast pointer to
 * the same native object, so inherited members keep working. Dispose deletes the native object
 * once when the wrapper owns it, then chains to the base. cast and createObject choose ownership
 * according to the current memory transaction.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepDimGroupPlan50 : AECDbDispRepDimGroup {
  /// <summary>
  /// Typed pointer for this level, passed to each entry point in this class and zeroed on Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepDimGroupPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDimGroupPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDimGroupPlan50 obj) {
    // Returns a zero handle for a null argument rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Trace for an owning wrapper: this level deletes and clears swigCMemOwn, then base.Dispose sees
  /// the flag false and only zeroes its own handle. Calling Dispose again skips straight to
  /// base.Dispose because the handle is zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDimGroupPlan50(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepDimGroupPlan50 cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDimGroupPlan50_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepDimGroupPlan50 ret = null;
    
    // Two wrappers share cPtr here. The transaction holds the owning one, and the caller gets one
    // that does not free the native object on Dispose.
    if(mt != null)
    {
      mt.AddObject((AECDbDispRepDimGroupPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan50), cPtr, true));
      ret = (AECDbDispRepDimGroupPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan50), cPtr, false);
    }
    else
    {
      // With no transaction, the caller's wrapper owns and deletes cPtr.
      ret = (AECDbDispRepDimGroupPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan50), cPtr, true);
    }
    // Any pending native exception is thrown only after the wrappers are built and registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper does not own its native class record.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDimGroupPlan50_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDimGroupPlan50_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is built without a type argument and without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDimGroupPlan50_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepDimGroupPlan50 createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDimGroupPlan50_createObject();
    AECDbDispRepDimGroupPlan50 ret = null;
    
    if(mt != null)
    {
      mt.AddObject((AECDbDispRepDimGroupPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan50), cPtr, true));
      ret = (AECDbDispRepDimGroupPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan50), cPtr, false);
    }
    else
    {
      ret = (AECDbDispRepDimGroupPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan50), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // Because this overrides GetAECType, a call made through a base reference still reaches this
    // subtype's value.
    ushort ret = CyneNix.AECDbDispRepDimGroupPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Because this method is hidden with new rather than overridden, a base-typed call uses the base
  /// entry point instead.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepDimGroupPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int result from native code is cast to OdResult as it is.
    int ret = CyneNix.AECDbDispRepDimGroupPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDimGroupPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer and needs no instance. new hides the base method of the same name.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepDimGroupPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Opens a new virtual slot hiding the base vb_drawableType, and dispatches drawableType through
  /// the OdGiDrawable cast.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}
}
