/*
 * Wraps a native display-representation object in a managed class, and each method forwards to a
 * CyneNix function together with the stored handle. Wrappers come from the constructor, from
 * createObject or from cast. The last two decide whether the caller's wrapper or the current
 * memory transaction owns the native object. After every native call the pending-exception flag is
 * checked, so a native error is rethrown as a managed exception and any result is discarded.
 * Dispose frees the native object at most once and then passes on to the base chain.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepMassElem : AECDbDispRep {
  /// <summary>
  /// Holds the pointer as this class's own native functions expect it. The base class keeps the
  /// upcast pointer for its own calls.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The base receives the pointer converted by the upcast function, while swigCPtr keeps the
  /// unconverted one. HandleRef keeps this wrapper reachable while a native call is using the
  /// pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMassElem(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassElem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native functions receive a null pointer rather than
  /// this call throwing a NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassElem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private object locker = new object();
  protected override void Dispose(bool disposing) {
    lock (this) {
      // A zero handle means this wrapper has already been released, so a repeated Dispose skips
      // the delete and only reaches the base.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is inherited, so clearing it before the delete also stops base.Dispose
          // from freeing the same native object through its upcast pointer.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassElem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepMassElem cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction __transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __cPtr = CyneNix.AECDbDispRepMassElem_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepMassElem ret = null;
    if (__transaction != null) {
      // Inside a transaction, the transaction receives the owning wrapper and the caller gets a
      // second, non-owning wrapper over the same pointer. Disposing the returned object therefore
      // never deletes the native one.
      __transaction.AddObject((AECDbDispRepMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElem), __cPtr, memoryOwn:true));
      ret = (AECDbDispRepMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElem), __cPtr, memoryOwn:false);
    } else {
      // With no transaction, the returned wrapper is the only owner, and disposing it deletes the
      // native object.
      ret = (AECDbDispRepMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElem), __cPtr, memoryOwn:true);
    }
    // The check runs after the wrapper is built, so on a native error that wrapper is discarded
    // and the exception is thrown instead.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped with memoryOwn false, so disposing it leaves the native class
    // descriptor alone.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElem_desc(), memoryOwn:false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElem_isA(swigCPtr), memoryOwn:false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // No target type is passed, so the wrapper type is resolved from the returned pointer and the
    // caller receives it as OdRxObject.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassElem_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), memoryOwn:false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbDispRepMassElem createObject() {
    Teigha.Core.MemoryTransaction __transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __cPtr = CyneNix.AECDbDispRepMassElem_createObject();
    AECDbDispRepMassElem ret = null;
    if (__transaction != null) {
      __transaction.AddObject((AECDbDispRepMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElem), __cPtr, memoryOwn:true));
      ret = (AECDbDispRepMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElem), __cPtr, memoryOwn:false);
    } else {
      ret = (AECDbDispRepMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElem), __cPtr, memoryOwn:true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override UInt16 GetAECType() {
    UInt16 ret = CyneNix.AECDbDispRepMassElem_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new, not override, so a call through a base-typed reference runs the base version
  /// instead of this one.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepMassElem_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepMassElem_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native result arrives as a plain int and is cast to OdResult without any range check.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMassElem_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and keyed by a raw pointer, so it can name the native class before any wrapper exists.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr)
  { 
    string ret = CyneNix.AECDbDispRepMassElem_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Calls drawableType through the OdGiDrawable view of this object, so virtual dispatch picks
    // the most derived override.
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }
}

}
