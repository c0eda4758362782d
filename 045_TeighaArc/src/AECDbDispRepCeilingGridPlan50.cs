/*
 * Wraps the native ceiling-grid display representation named Plan50, derived from
 * AECDbDispRepCeilingGrid, so managed code can make, cast, query and file it. The members forward
 * to same-named CyneNix functions and follow each call with a pending-exception check, so native
 * failures come out as managed exceptions. cast and createObject decide who owns the native object
 * from the current memory transaction. Dispose clears the shared ownership flag before deleting,
 * so the parent Dispose it chains into does not delete the object again.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;

public class AECDbDispRepCeilingGridPlan50 : AECDbDispRepCeilingGrid {
  /// <summary>
  /// Pointer to the native Plan50 object as this type. Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  /// <summary>
  /// The parent constructor receives the pointer upcast to the AECDbDispRepCeilingGrid form.
  /// cMemoryOwn sets whether this wrapper chain deletes the object.
  /// </summary>
  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
  public AECDbDispRepCeilingGridPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCeilingGridPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives callers a handle even for a null wrapper by returning a zero handle.
  /// </summary>
  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepCeilingGridPlan50 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Only the owning wrapper deletes the native object, and the flag is reset first so a second
  /// Dispose does nothing native. The handle is zeroed even when the wrapper does not own the
  /// object. base.Dispose always runs inside the lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCeilingGridPlan50(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// If a transaction is active, it keeps an owning wrapper and the caller gets a non-owning one.
  /// If not, the caller's wrapper owns the object and releases it on disposal.
  /// </summary>
  public new static AECDbDispRepCeilingGridPlan50 cast(OdRxObject pObj) {
    MemoryTransaction returnValueMemoryTransaction =  MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepCeilingGridPlan50_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepCeilingGridPlan50 ret = null;
    if (returnValueMemoryTransaction != null) {
      returnValueMemoryTransaction.AddObject((AECDbDispRepCeilingGridPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridPlan50), cPtr, true));
      ret = (AECDbDispRepCeilingGridPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridPlan50), cPtr, false);
    } else {
      ret = (AECDbDispRepCeilingGridPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridPlan50), cPtr, true);
    }
    // Rethrows any exception the native cast recorded, after the wrappers are built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned class descriptor wrapper does not own its native object.
  /// </summary>
  public new static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass),CyneNix.AECDbDispRepCeilingGridPlan50_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the class of this instance as the native side reports it.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass),CyneNix.AECDbDispRepCeilingGridPlan50_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null protocolClass reaches the native side as a zero handle. The result is not owned by its
  /// wrapper.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepCeilingGridPlan50_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership follows the same transaction rule as cast.
  /// </summary>
  public new static AECDbDispRepCeilingGridPlan50 createObject() {
    MemoryTransaction returnValueMemoryTransaction =  MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepCeilingGridPlan50_createObject();
    AECDbDispRepCeilingGridPlan50 ret = null;
    if (returnValueMemoryTransaction != null) {
      returnValueMemoryTransaction.AddObject((AECDbDispRepCeilingGridPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridPlan50), cPtr, true));
      ret = (AECDbDispRepCeilingGridPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridPlan50), cPtr, false);
    } else {
      ret = (AECDbDispRepCeilingGridPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridPlan50), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value comes from the native object. It overrides the AECDbDispRepCeilingGrid result.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepCeilingGridPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the parent's method, so a parent-typed reference calls the parent's version instead.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepCeilingGridPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast to OdResult with no range check.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepCeilingGridPlan50_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Nothing comes back from this call. Failure is visible only as the pending exception.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepCeilingGridPlan50_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it works from a raw pointer without a wrapper.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepCeilingGridPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }


}

}
