/*
 * Gives managed code access to a native AECDbDispRepSlabXSection object through a class derived
 * from AECDbDispRepSlab. The raw pointer is held in a HandleRef, which keeps the wrapper alive for
 * the length of each CyneNix call that uses it. Every forwarding member checks for a pending
 * native error afterwards and throws it. Ownership depends on the active memory transaction: cast
 * and createObject give owning wrappers to the transaction when one exists. Dispose frees the
 * native object only when owned.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

public class AECDbDispRepSlabXSection : AECDbDispRepSlab {
  /// <summary>
  /// Pointer to the native object at this class's level; the base class holds its own upcast copy.
  /// It becomes zero after Dispose.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Two pointers are involved: the upcast one goes to the base, and the raw one is stored here.
  /// cMemoryOwn tells the inherited flag whether this wrapper must delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepSlabXSection(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepSlabXSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so passing a null wrapper on to native code sends a null
  /// pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepSlabXSection obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The owning flag is cleared before the delete call, so a second Dispose cannot delete twice.
  /// The handle is zeroed whether or not this wrapper owned the object, and the base is disposed in
  /// every case.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepSlabXSection(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// If a transaction is active, two wrappers are made over one pointer: the owning one is
  /// registered with the transaction, and the returned one does not own. Otherwise the caller's
  /// wrapper owns the result.
  /// </summary>
  public new static AECDbDispRepSlabXSection cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbDispRepSlabXSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepSlabXSection ret = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabXSection), tmp, true));
      ret = (AECDbDispRepSlabXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabXSection), tmp, false);
    }
    else
      ret = (AECDbDispRepSlabXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabXSection), tmp, true);
    // Rethrows any error the native side left pending; the wrapper created above is not disposed
    // first.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the static class descriptor as a non-owning wrapper.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepSlabXSection_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup as desc, but for the runtime class of this instance, read through its handle.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepSlabXSection_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The untyped helper is used, and ownership is never taken.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepSlabXSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A new native object is wrapped with the same transaction-dependent ownership as in cast.
  /// </summary>
  public new static AECDbDispRepSlabXSection createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbDispRepSlabXSection_createObject();
    AECDbDispRepSlabXSection ret = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabXSection), tmp, true));
      ret = (AECDbDispRepSlabXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabXSection), tmp, false);
    }
    else
      ret = (AECDbDispRepSlabXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabXSection), tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override System.UInt16 GetAECType() {
    System.UInt16 ret = CyneNix.AECDbDispRepSlabXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepSlabXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result is reinterpreted as OdResult without further checks here.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispRepSlabXSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepSlabXSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so no wrapper instance is needed. It hides the base version.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepSlabXSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType. Being virtual, it lets subclasses supply another result.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}

}
