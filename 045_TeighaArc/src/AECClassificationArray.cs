/*
 * Exposes a native classification array to managed code. GetAt and SetAt map one object id to
 * another, and Clear empties the array. Each method passes the wrapper's handle to a native entry
 * point, then rethrows any exception the native side left pending. The cast and createObject
 * factories wrap the returned pointer differently depending on whether a memory transaction is
 * current. Dispose deletes the native object only while this wrapper owns it, then lets the base
 * class release its own handle.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECClassificationArray : AECImpObj {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECClassificationArray(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECClassificationArray_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECClassificationArray obj) {
    // A null wrapper yields a zero handle, so the native side receives a null pointer rather than
    // the call failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so the native object is deleted at most once
          // even if Dispose runs again.
          swigCMemOwn = false;
          CyneNix.delete_AECClassificationArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs after this level's handle is cleared, and runs even when it was already zero, so the
      // base always gets to release its own upcast handle.
      base.Dispose(disposing);
    }
  }

  public static new AECClassificationArray cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECClassificationArray_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECClassificationArray returnRef = null;

    // With a transaction active, the transaction receives the owning wrapper and the caller gets a
    // second wrapper on the same pointer that does not own it, so disposing the returned object
    // leaves the native object in place. With no transaction, the caller's wrapper owns the
    // pointer.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECClassificationArray)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECClassificationArray), ret, true));
      returnRef = (AECClassificationArray)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECClassificationArray), ret, false);
    } else {
      returnRef = (AECClassificationArray)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECClassificationArray), ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnRef;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the result never deletes it.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECClassificationArray_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECClassificationArray_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership and without a fixed target type, unlike desc and
    // isA, which name OdRxClass explicitly.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECClassificationArray_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECClassificationArray createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECClassificationArray_createObject();
    AECClassificationArray returnRef = null;

    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECClassificationArray)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECClassificationArray), ret, true));
      returnRef = (AECClassificationArray)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECClassificationArray), ret, false);
    } else {
      returnRef = (AECClassificationArray)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECClassificationArray), ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnRef;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECClassificationArray_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECClassificationArray_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECClassificationArray_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status arrives as an int and is converted to the OdResult enumeration unchanged.
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECClassificationArray_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the classification id stored for a system classification id. The returned id wrapper
  /// follows the same transaction ownership rule as cast.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetAt(Teigha.TD.OdDbObjectId idSystemClassification) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECClassificationArray_GetAt(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idSystemClassification));
    Teigha.TD.OdDbObjectId returnRef = null;

    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      returnRef = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      returnRef = new Teigha.TD.OdDbObjectId(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnRef;
  }

  /// <summary>
  /// Stores idClassification under idSystemClassification in the native array.
  /// </summary>
  public void SetAt(Teigha.TD.OdDbObjectId idSystemClassification, Teigha.TD.OdDbObjectId idClassification) {
    CyneNix.AECClassificationArray_SetAt(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idSystemClassification), Teigha.TD.OdDbObjectId.getCPtr(idClassification));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    CyneNix.AECClassificationArray_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks the native side for the class name of the object behind a raw pointer. It takes that
  /// pointer directly, not this wrapper's handle, so it works before any wrapper exists.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECClassificationArray_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
