/*
 * Wraps a native dimension-override object in a .NET class. Each method passes its handle to a
 * matching CyneNix entry point, then rethrows any exception the native side left pending. The
 * constructor keeps this layer's pointer and hands an upcast pointer to AECImpObj; Dispose
 * releases this layer first and then defers to the base. The static cast and createObject and the
 * instance method GetData choose between a wrapper the caller owns and one handed to the current
 * memory transaction. GetData is how callers reach the associated AECDimensionOverrideData.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Arc {

public class AECDimensionOverride : Teigha.Arc.AECImpObj {
  /// <summary>
  /// Pointer as this class sees it. The base keeps its own upcast pointer to the same native
  /// object, and each Dispose level clears only its own.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether this wrapper deletes the native object when disposed. The flag goes
  /// to the base together with the pointer converted by AECDimensionOverride_SWIGUpcast.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDimensionOverride(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverride_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer rather than a
  /// NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDimensionOverride obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so concurrent Dispose calls see the handle and ownership
  /// flag one at a time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the delete, so a repeated Dispose cannot delete
        // again. Non-owning wrappers only forget the pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDimensionOverride(swigCPtr);
        }
        // With the handle zeroed, later Dispose calls go straight to base.Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject to this type through the native cast, then wraps the resulting pointer
  /// under the transaction rule below.
  /// </summary>
  public static new AECDimensionOverride cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction curMem = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpp = CyneNix.AECDimensionOverride_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDimensionOverride ret = null;
    // With an open transaction, two wrappers share the pointer: the owning one is added to the
    // transaction and the caller gets a non-owning one, so disposing the returned object does not
    // delete the native object. Without a transaction, the caller's wrapper owns it.
    if(curMem != null)
    {
        curMem.AddObject((AECDimensionOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverride), tmpp, true));
        ret = (AECDimensionOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverride), tmpp, false); 
    }else{
        ret = (AECDimensionOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverride), tmpp, true); 
    }
        // Checked only after the wrappers are built, so a native failure surfaces as a .NET
        // exception instead of returning ret.
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static descriptor for this type. The false flag means the returned OdRxClass wrapper never
  /// deletes it.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverride_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, so it reports the class of the native object behind swigCPtr rather than a fixed one.
  /// </summary>
  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverride_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc and isA, no target type is given to the helper. The wrapper returned does not own
  /// the native object.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverride_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance. Ownership follows the same transaction rule as cast.
  /// </summary>
  public static new AECDimensionOverride createObject() {
    Teigha.Core.MemoryTransaction curMem = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpp = CyneNix.AECDimensionOverride_createObject();
    AECDimensionOverride ret = null;
    if(curMem != null)
    {
        curMem.AddObject((AECDimensionOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverride), tmpp, true));
        ret = (AECDimensionOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverride), tmpp, false); 
    }else{
        ret = (AECDimensionOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverride), tmpp, true); 
    }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECDimensionOverride_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDimensionOverride_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read problems come back as the OdResult value. An exception is thrown only when the native
  /// side left one pending.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDimensionOverride_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDimensionOverride_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the untyped helper and casts the result to AECDimensionOverrideData. Who owns the data
  /// object is decided by the transaction rule from cast.
  /// </summary>
  public AECDimensionOverrideData GetData() {
    Teigha.Core.MemoryTransaction curMem = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpp = CyneNix.AECDimensionOverride_GetData(swigCPtr);
    AECDimensionOverrideData ret = null;
    if(curMem != null)
    {
        curMem.AddObject((AECDimensionOverrideData)Teigha.Core.Helpers.odrxCreateObjectInternal(tmpp, true));
        ret = (AECDimensionOverrideData)Teigha.Core.Helpers.odrxCreateObjectInternal(tmpp, false); 
    }else{
        ret = (AECDimensionOverrideData)Teigha.Core.Helpers.odrxCreateObjectInternal(tmpp, true); 
    }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and takes a raw pointer, so the native class name can be looked up without a wrapper.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDimensionOverride_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
