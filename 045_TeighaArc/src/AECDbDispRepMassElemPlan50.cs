/*
 * Puts a managed class in front of a native plan display representation that derives from
 * AECDbDispRepMassElemPlanCommon. Every method hands swigCPtr to the matching CyneNix function and
 * then tests the pending-exception flag. Objects enter through the constructor, cast or
 * createObject. When a memory transaction is current, the last two give it the owning wrapper and
 * return a wrapper that does not own the object. Dispose clears the shared ownership flag before
 * deleting, so the base chain that runs next leaves the native object alone.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepMassElemPlan50 : AECDbDispRepMassElemPlanCommon {
  /// <summary>
  /// Holds the pointer used with the Plan50 native functions. The base keeps its own upcast copy.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the garbage collector cannot finalize the
  /// wrapper during a native call that uses it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMassElemPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassElemPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper produces a zero handle, which native code receives as a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassElemPlan50 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private object locker = new object();
  protected override void Dispose(bool disposing) {
    lock (this) {
      // Skips the delete when the handle is already zero, which makes Dispose safe to call
      // repeatedly.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete ensures the base Dispose, which reads the same
          // flag, does not delete the native object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassElemPlan50(swigCPtr);
        }
        // Released even for a non-owning wrapper, so no later call uses the old pointer through
        // this wrapper.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Static and declared new, so callers reach this version only by naming
  /// AECDbDispRepMassElemPlan50.
  /// </summary>
  public static new AECDbDispRepMassElemPlan50 cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction __transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __cPtr = CyneNix.AECDbDispRepMassElemPlan50_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepMassElemPlan50 ret = null;
    if (__transaction != null) {
      // The transaction receives the wrapper that owns the pointer, and the caller gets a
      // non-owning twin over the same address.
      __transaction.AddObject((AECDbDispRepMassElemPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemPlan50), __cPtr, memoryOwn:true));
      ret = (AECDbDispRepMassElemPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemPlan50), __cPtr, memoryOwn:false);
    } else {
      // With no transaction, the returned wrapper owns the native object and frees it when
      // disposed.
      ret = (AECDbDispRepMassElemPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemPlan50), __cPtr, memoryOwn:true);
    }
    // On a native error, the wrapper built above is dropped and the exception is rethrown in its
    // place.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Built with memoryOwn false, so the native descriptor outlives this wrapper.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElemPlan50_desc(), memoryOwn:false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElemPlan50_isA(swigCPtr), memoryOwn:false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The protocolClass handle is passed as is, so a null protocol class reaches native code as a
    // null pointer.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassElemPlan50_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), memoryOwn:false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbDispRepMassElemPlan50 createObject() {
    Teigha.Core.MemoryTransaction __transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Native code creates the object first, and the ownership choice below decides which wrapper
    // frees it.
    IntPtr __cPtr = CyneNix.AECDbDispRepMassElemPlan50_createObject();
    AECDbDispRepMassElemPlan50 ret = null;
    if (__transaction != null) {
      __transaction.AddObject((AECDbDispRepMassElemPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemPlan50), __cPtr, memoryOwn:true));
      ret = (AECDbDispRepMassElemPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemPlan50), __cPtr, memoryOwn:false);
    } else {
      ret = (AECDbDispRepMassElemPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemPlan50), __cPtr, memoryOwn:true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override UInt16 GetAECType() {
    // Returns the native UInt16 without interpreting it.
    UInt16 ret = CyneNix.AECDbDispRepMassElemPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    // Declared new, so which version runs depends on the static type of the reference used.
    CyneNix.AECDbDispRepMassElemPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepMassElemPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast straight to OdResult, so any value passes through unchecked.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMassElemPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so it can name the native class before a wrapper exists.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr)
  { 
    string ret = CyneNix.AECDbDispRepMassElemPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Goes through the OdGiDrawable view so that the most derived drawableType override answers.
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }
}

}
