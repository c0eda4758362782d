/*
 * Wraps a native plan display representation as a managed subclass of
 * AECDbDispRepMassElemPlanCommon, routing each call to its own CyneNix functions with the stored
 * handle. createObject and cast look up the current memory transaction and, when it exists, give
 * it the owning wrapper while returning a non-owning one. Every native call is followed by the
 * pending-exception check, so an error recorded in native code is thrown here before any value is
 * returned. Dispose releases the native object at most once and then continues to the base class.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepMassElemPlan100 : AECDbDispRepMassElemPlanCommon {
  /// <summary>
  /// Stores the pointer in the form the Plan100 native functions take, separate from the upcast
  /// pointer held by the base.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The upcast conversion is applied before the base sees the pointer, so the base calls its own
  /// native functions on a correctly typed pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMassElemPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassElemPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native code this level's pointer for the wrapper. A null wrapper maps to IntPtr.Zero.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassElemPlan100 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private object locker = new object();
  protected override void Dispose(bool disposing) {
    lock (this) {
      // After the first Dispose the handle is zero, so further calls do nothing here except call
      // the base Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared first, so no other level of the chain deletes the native
          // object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassElemPlan100(swigCPtr);
        }
        // Zeroing the handle marks this wrapper as released, whether or not it deleted anything.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called on every path, including repeated calls, so each level of the chain gets to clear
      // its own handle.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepMassElemPlan100 cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction __transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __cPtr = CyneNix.AECDbDispRepMassElemPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepMassElemPlan100 ret = null;
    if (__transaction != null) {
      // The first wrapper owns the pointer and goes to the transaction. The second wraps the same
      // pointer with memoryOwn false and is the one returned.
      __transaction.AddObject((AECDbDispRepMassElemPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemPlan100), __cPtr, memoryOwn:true));
      ret = (AECDbDispRepMassElemPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemPlan100), __cPtr, memoryOwn:false);
    } else {
      // Without a transaction, ownership stays with the returned wrapper, so the caller must
      // dispose it to free the native object.
      ret = (AECDbDispRepMassElemPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemPlan100), __cPtr, memoryOwn:true);
    }
    // Thrown after the wrapper exists, so if the native cast failed, the caller never receives
    // that wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing it does not affect the native
    // class descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElemPlan100_desc(), memoryOwn:false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Unlike desc, this asks native code about the actual object behind swigCPtr.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElemPlan100_isA(swigCPtr), memoryOwn:false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result's wrapper type is worked out from the returned pointer, and the result comes back
    // typed only as OdRxObject.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassElemPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), memoryOwn:false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbDispRepMassElemPlan100 createObject() {
    Teigha.Core.MemoryTransaction __transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __cPtr = CyneNix.AECDbDispRepMassElemPlan100_createObject();
    AECDbDispRepMassElemPlan100 ret = null;
    if (__transaction != null) {
      __transaction.AddObject((AECDbDispRepMassElemPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemPlan100), __cPtr, memoryOwn:true));
      // Both wrappers share the single native object created above, and only the transaction's
      // wrapper owns it.
      ret = (AECDbDispRepMassElemPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemPlan100), __cPtr, memoryOwn:false);
    } else {
      ret = (AECDbDispRepMassElemPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemPlan100), __cPtr, memoryOwn:true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override UInt16 GetAECType() {
    // The UInt16 is returned exactly as native code produced it.
    UInt16 ret = CyneNix.AECDbDispRepMassElemPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    // Hides the base method rather than overriding it, so a call through a base-typed reference
    // does not come here.
    CyneNix.AECDbDispRepMassElemPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepMassElemPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The integer status from native code becomes an OdResult by a plain cast.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMassElemPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it works on pointers not yet wrapped.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr)
  { 
    string ret = CyneNix.AECDbDispRepMassElemPlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Casting to OdGiDrawable before calling means the call is dispatched virtually to the most
    // derived drawableType.
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }
}

}
