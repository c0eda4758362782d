/*
 * Follows the pattern of AECDbDispRepDimGroup for a native subtype: each call goes to this
 * subtype's own CyneNix entry point using this class's stored pointer, and any pending native
 * exception is thrown afterward. The constructor hands an upcast pointer to AECDbDispRepDimGroup,
 * so inherited members act on the same native object. Dispose releases the native object once at
 * this level and then lets the base clear its own pointer. cast and createObject set ownership
 * according to whether a memory transaction is current.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepDimGroupPlan : AECDbDispRepDimGroup {
  /// <summary>
  /// This field is separate from the base field of the same name. It holds the pointer typed for
  /// this class and is the one passed to every entry point here.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepDimGroupPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDimGroupPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDimGroupPlan obj) {
    // A null argument yields a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Trace with an owning wrapper: this level deletes the native object and sets swigCMemOwn to
    // false. base.Dispose then reads the same inherited flag as false and only zeroes its handle,
    // so the whole chain makes exactly one native delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDimGroupPlan(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepDimGroupPlan cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDimGroupPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepDimGroupPlan ret = null;
    
    // Under a transaction, the owning wrapper is handed to the transaction and the caller gets a
    // non-owning wrapper on the same cPtr. Disposing the returned wrapper therefore leaves the
    // native object alive.
    if(mt != null)
    {
      mt.AddObject((AECDbDispRepDimGroupPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan), cPtr, true));
      ret = (AECDbDispRepDimGroupPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan), cPtr, false);
    }
    else
    {
      // With no transaction, the caller's wrapper is the only owner.
      ret = (AECDbDispRepDimGroupPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing it does not delete the native
    // class record.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDimGroupPlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDimGroupPlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The returned wrapper does not own its native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDimGroupPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepDimGroupPlan createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDimGroupPlan_createObject();
    AECDbDispRepDimGroupPlan ret = null;
    
    if(mt != null)
    {
      mt.AddObject((AECDbDispRepDimGroupPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan), cPtr, true));
      ret = (AECDbDispRepDimGroupPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan), cPtr, false);
    }
    else
    {
      ret = (AECDbDispRepDimGroupPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // Because this overrides GetAECType, a call through a base-typed reference still reaches this
    // subtype's entry point.
    ushort ret = CyneNix.AECDbDispRepDimGroupPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method hides the base method with new rather than overriding it. A call through an
  /// AECDbDispRepDimGroup reference runs the base method and the base entry point.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepDimGroupPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int from native code is cast straight to OdResult.
    int ret = CyneNix.AECDbDispRepDimGroupPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDimGroupPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hidden with new static, so callers must name this class to reach this entry point rather than
  /// the base one.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepDimGroupPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts a new virtual slot that hides the base vb_drawableType, and calls drawableType through
  /// the OdGiDrawable cast.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}
}
