/*
 * Wraps a native ceiling-grid display representation so managed code can create, cast, query, read
 * and write DXF fields for, and dispose it. Each method passes native handles to a matching
 * CyneNix entry point, wraps any pointer that comes back, and then rethrows any exception the
 * native side left pending. The object has two handles: swigCPtr here holds the pointer as this
 * type, and the base wrapper holds the upcast pointer. The inherited swigCMemOwn flag decides
 * whether Dispose deletes the native object, so this wrapper deletes it at most once.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;

public class AECDbDispRepCeilingGrid : AECDbDispRepLayoutGrid2d {
  /// <summary>
  /// Pointer to the native object as this class. Dispose sets it to a zero handle, so any call made
  /// after disposal passes a null handle to the native side.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  /// <summary>
  /// The parent constructor gets the pointer after an upcast, because a C++ upcast can shift the
  /// address. cMemoryOwn tells the wrapper whether disposing it should delete the native object.
  /// </summary>
  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
  public AECDbDispRepCeilingGrid(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCeilingGrid_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null object gives a zero handle, so callers can pass null wrappers to native functions
  /// without checking first.
  /// </summary>
  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepCeilingGrid obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps two concurrent disposals from both reaching the delete. The ownership flag is
  /// cleared before the delete, so a repeated call skips it. base.Dispose runs on every call so the
  /// parent can release its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCeilingGrid(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// When a memory transaction is active, an owning wrapper goes to the transaction and a second,
  /// non-owning wrapper is returned, so the transaction releases the native object and the caller's
  /// wrapper does not. When no transaction is active, the returned wrapper owns the object.
  /// </summary>
  public new static AECDbDispRepCeilingGrid cast(OdRxObject pObj) {
    MemoryTransaction returnValueMemoryTransaction =  MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepCeilingGrid_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepCeilingGrid ret = null;
    if (returnValueMemoryTransaction != null) {
      returnValueMemoryTransaction.AddObject((AECDbDispRepCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGrid), cPtr, true));
      ret = (AECDbDispRepCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGrid), cPtr, false);
    } else {
      ret = (AECDbDispRepCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGrid), cPtr, true);
    }
    // The check runs after the wrapper is built, so a native failure still reaches the caller as a
    // managed exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper is created with ownership false, so disposing it leaves the shared native class
  /// descriptor alone.
  /// </summary>
  public new static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass),CyneNix.AECDbDispRepCeilingGrid_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the runtime class of this particular native object, which can be a subclass, and not
  /// the static descriptor from desc.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass),CyneNix.AECDbDispRepCeilingGrid_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepCeilingGrid_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast: with an active transaction, the transaction owns the
  /// new native object; without one, the returned wrapper owns it.
  /// </summary>
  public new static AECDbDispRepCeilingGrid createObject() {
    MemoryTransaction returnValueMemoryTransaction =  MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepCeilingGrid_createObject();
    AECDbDispRepCeilingGrid ret = null;
    if (returnValueMemoryTransaction != null) {
      returnValueMemoryTransaction.AddObject((AECDbDispRepCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGrid), cPtr, true));
      ret = (AECDbDispRepCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGrid), cPtr, false);
    } else {
      ret = (AECDbDispRepCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGrid), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepCeilingGrid_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new modifier hides the parent's method rather than overriding it, so a call through a
  /// parent-typed reference runs the parent's version.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepCeilingGrid_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int goes straight into OdResult with no range check.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepCeilingGrid_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Nothing is returned, so a failure shows up only as the pending exception thrown below.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepCeilingGrid_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer and needs no instance, so it can be called before any wrapper exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepCeilingGrid_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }


}

}
