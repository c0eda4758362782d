/*
 * Exposes a native model display representation as a managed subclass of AECDbDispRepMassElem,
 * sending every operation to its own CyneNix functions rather than to the parent's. The
 * constructor, createObject and cast produce wrappers, and cast and createObject route ownership
 * through the current memory transaction when one exists. Every method tests the pending-exception
 * flag after its native call, so native failures appear as managed exceptions. Dispose deletes
 * this level's native object and then calls AECDbDispRepMassElem.Dispose, which sees a zero
 * ownership flag and a handle of its own.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepMassElemModel : AECDbDispRepMassElem {
  /// <summary>
  /// Hides the parent's swigCPtr and stores the pointer in the form that the model-specific native
  /// functions take.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The parent's constructor receives the pointer after the upcast conversion, so each level of
  /// the chain holds a pointer of its own type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMassElemModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassElemModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns this level's handle, not the parent's. A null argument gives a zero handle that is
  /// passed on to native code unchanged.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassElemModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private object locker = new object();
  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. Non-owning wrappers, such as the one
        // cast returns inside a transaction, skip straight to clearing the handle.
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so the parent's Dispose, which shares this
          // flag, does not delete the object a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassElemModel(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so later calls see it
        // as released.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the parent releases its own handle too.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepMassElemModel cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction __transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A null pObj is passed to the native cast as a null pointer, and the wrapper is built from
    // whatever pointer comes back.
    IntPtr __cPtr = CyneNix.AECDbDispRepMassElemModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepMassElemModel ret = null;
    if (__transaction != null) {
      // The transaction holds the owning copy, so the native object's lifetime follows the
      // transaction and not the reference handed back.
      __transaction.AddObject((AECDbDispRepMassElemModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemModel), __cPtr, memoryOwn:true));
      ret = (AECDbDispRepMassElemModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemModel), __cPtr, memoryOwn:false);
    } else {
      ret = (AECDbDispRepMassElemModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemModel), __cPtr, memoryOwn:true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Static and declared new, so the descriptor returned depends on the class named in the call,
    // not on any instance.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElemModel_desc(), memoryOwn:false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElemModel_isA(swigCPtr), memoryOwn:false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The returned object is not owned by its wrapper, so disposing it does not delete the native
    // extension object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassElemModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), memoryOwn:false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbDispRepMassElemModel createObject() {
    Teigha.Core.MemoryTransaction __transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Inside a transaction, both wrappers built below share this single native pointer.
    IntPtr __cPtr = CyneNix.AECDbDispRepMassElemModel_createObject();
    AECDbDispRepMassElemModel ret = null;
    if (__transaction != null) {
      __transaction.AddObject((AECDbDispRepMassElemModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemModel), __cPtr, memoryOwn:true));
      ret = (AECDbDispRepMassElemModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemModel), __cPtr, memoryOwn:false);
    } else {
      ret = (AECDbDispRepMassElemModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassElemModel), __cPtr, memoryOwn:true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override UInt16 GetAECType() {
    // Returns the raw UInt16 from native code without any check.
    UInt16 ret = CyneNix.AECDbDispRepMassElemModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    // Hides the parent's referenceModule, so the version that runs depends on the static type of
    // the reference used.
    CyneNix.AECDbDispRepMassElemModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The filer is passed as its handle, so a null filer reaches native code as a null pointer.
    int ret = CyneNix.AECDbDispRepMassElemModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Any failure during the write is reported only through the pending-exception check that
    // follows, because the method returns nothing.
    CyneNix.AECDbDispRepMassElemModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr)
  { 
    string ret = CyneNix.AECDbDispRepMassElemModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Declared new virtual, so it starts a fresh override chain that is separate from the parent's
    // vb_drawableType.
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }
}

}
