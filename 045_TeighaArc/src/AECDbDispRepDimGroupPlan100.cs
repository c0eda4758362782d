/*
 * Wraps a native subtype of AECDbDispRepDimGroup and derives directly from that class, not from
 * AECDbDispRepDimGroupPlan. Each member forwards to this subtype's CyneNix entry point with the
 * stored pointer and throws any pending native exception before returning. The upcast pointer
 * given to the base lets inherited members work on the same native object, while this level keeps
 * its own typed pointer. Native ownership depends on the shared swigCMemOwn flag, which Dispose
 * clears once so the object is deleted a single time.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepDimGroupPlan100 : AECDbDispRepDimGroup {
  /// <summary>
  /// Pointer typed for this class, kept apart from the base's field of the same name. Dispose
  /// zeroes it after release.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepDimGroupPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDimGroupPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDimGroupPlan100 obj) {
    // A null wrapper gives a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Setting swigCMemOwn to false before the native delete means the base Dispose, which reads the
  /// same inherited flag, skips its own delete. A repeated call finds a zero handle here and only
  /// runs base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDimGroupPlan100(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepDimGroupPlan100 cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDimGroupPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepDimGroupPlan100 ret = null;
    
    // A current transaction receives the owning wrapper, and the caller gets a non-owning second
    // wrapper for the same cPtr. The native object is then freed with the transaction, not with
    // the returned wrapper.
    if(mt != null)
    {
      mt.AddObject((AECDbDispRepDimGroupPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan100), cPtr, true));
      ret = (AECDbDispRepDimGroupPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan100), cPtr, false);
    }
    else
    {
      // With no transaction, the returned wrapper owns cPtr.
      ret = (AECDbDispRepDimGroupPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan100), cPtr, true);
    }
    // The exception check follows wrapper creation, so any owning wrapper is already registered
    // with the transaction when a native error is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor comes back in a non-owning wrapper.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDimGroupPlan100_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDimGroupPlan100_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Wrapped without ownership and without a type argument, unlike desc and isA.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDimGroupPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepDimGroupPlan100 createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDimGroupPlan100_createObject();
    AECDbDispRepDimGroupPlan100 ret = null;
    
    if(mt != null)
    {
      mt.AddObject((AECDbDispRepDimGroupPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan100), cPtr, true));
      ret = (AECDbDispRepDimGroupPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan100), cPtr, false);
    }
    else
    {
      ret = (AECDbDispRepDimGroupPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroupPlan100), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // Because this overrides GetAECType, virtual dispatch through a base reference still reaches
    // this entry point.
    ushort ret = CyneNix.AECDbDispRepDimGroupPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Because this method is hidden with new, a call through an AECDbDispRepDimGroup reference
  /// reaches the base method instead of this one.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepDimGroupPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int result is cast to OdResult.
    int ret = CyneNix.AECDbDispRepDimGroupPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDimGroupPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This static method takes a raw pointer, so no wrapper is needed, and new hides the base
  /// version.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepDimGroupPlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts a new virtual slot over the inherited vb_drawableType and calls drawableType through
  /// OdGiDrawable.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}
}
