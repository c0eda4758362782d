/*
 * Gives managed code a handle on one native AECDbDispRepBdgElevLineModel object. Each member
 * passes the pointer held in swigCPtr to a matching CyneNix entry point, then rethrows any
 * exception the native side left pending. The constructor gives the upcast pointer to the base
 * wrapper and keeps the derived pointer here, so several levels of the hierarchy hold handles to
 * the same native object. Dispose releases this level and then calls up the chain. The static
 * factories cast and createObject choose ownership from the current MemoryTransaction, while class
 * descriptors and queryX results come back as non-owning wrappers.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
public class AECDbDispRepBdgElevLineModel : AECDbDispRepClipVolModel {
  /// <summary>
  /// Native pointer as this class sees it; Dispose sets it to zero, after which getCPtr and every
  /// forwarding call pass a null handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer returned by the native upcast, because a base-class pointer need
  /// not equal the derived one; cMemoryOwn goes to the base, and the inherited swigCMemOwn read in
  /// Dispose then decides whether this wrapper deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepBdgElevLineModel(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepBdgElevLineModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a missing object reaches native code as a null
  /// pointer instead of failing here; HandleRef also keeps the wrapper from being collected while
  /// the call runs.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepBdgElevLineModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The ownership flag is cleared before the native delete so a second Dispose, serialized by
    // the lock, cannot delete twice; the handle is zeroed even when the object is not owned.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepBdgElevLineModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs after this level is cleared, so each base wrapper then drops its own handle.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepBdgElevLineModel cast(Teigha.Core.OdRxObject pObj) {
    // With an active transaction, the transaction gets a wrapper that owns the native object and
    // the caller gets a second, non-owning wrapper over the same pointer; with none, the returned
    // wrapper owns it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepBdgElevLineModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepBdgElevLineModel ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepBdgElevLineModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLineModel), ptr, true));
      ret = (AECDbDispRepBdgElevLineModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLineModel), ptr, false);
    } else {
      ret = (AECDbDispRepBdgElevLineModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLineModel), ptr, true);
    }
    // Checked only after wrapping, so on a native failure a transaction may already hold an owning
    // wrapper when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped as non-owning, so disposing the result never deletes the
    // native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepBdgElevLineModel_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepBdgElevLineModel_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // No managed type is named here, unlike the other wrapping calls, and the result is never
    // owned by the wrapper.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepBdgElevLineModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepBdgElevLineModel createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepBdgElevLineModel_createObject();
    AECDbDispRepBdgElevLineModel ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepBdgElevLineModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLineModel), ptr, true));
      ret = (AECDbDispRepBdgElevLineModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLineModel), ptr, false);
    } else {
      ret = (AECDbDispRepBdgElevLineModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLineModel), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepBdgElevLineModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepBdgElevLineModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult with no range check.
    int ret = CyneNix.AECDbDispRepBdgElevLineModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepBdgElevLineModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and taking a raw pointer, so it can be called without any wrapper instance.
  /// </summary>
  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepBdgElevLineModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType; AECDbDispRepBdgElevLinePlan100 overrides the Plan
  /// counterpart of this method the same way.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
