/*
 * Wraps the native ceiling-grid display representation named Plan100, a subclass of
 * AECDbDispRepCeilingGrid, so managed code can create, cast, query and serialize it. Each call
 * takes swigCPtr or an argument's handle, goes to the matching CyneNix function, and then rethrows
 * any pending native exception. Wrappers returned by cast and createObject follow the current
 * memory transaction: it either takes ownership or leaves it with the returned wrapper. Dispose
 * works with the parent chain through the one inherited swigCMemOwn flag.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;

public class AECDbDispRepCeilingGridPlan100 : AECDbDispRepCeilingGrid {
  /// <summary>
  /// Pointer to the native Plan100 object as this class. The parent wrappers store the upcast
  /// address.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  /// <summary>
  /// The parent receives the result of SWIGUpcast, not cPtr itself, so each level of the chain
  /// holds the address that fits its own type.
  /// </summary>
  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
  public AECDbDispRepCeilingGridPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCeilingGridPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null becomes a zero handle, which native functions receive as a null pointer.
  /// </summary>
  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepCeilingGridPlan100 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Example: on a first call with ownership set, the flag is cleared, the native object is deleted
  /// and the handle is zeroed; the parent Dispose then sees the flag cleared and does not delete.
  /// On a second call the handle is already zero, so only base.Dispose runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCeilingGridPlan100(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The result type is fixed to this class. An owning copy is given to the active memory
  /// transaction if one exists, and otherwise the returned wrapper owns the object.
  /// </summary>
  public new static AECDbDispRepCeilingGridPlan100 cast(OdRxObject pObj) {
    MemoryTransaction returnValueMemoryTransaction =  MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepCeilingGridPlan100_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepCeilingGridPlan100 ret = null;
    if (returnValueMemoryTransaction != null) {
      returnValueMemoryTransaction.AddObject((AECDbDispRepCeilingGridPlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridPlan100), cPtr, true));
      ret = (AECDbDispRepCeilingGridPlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridPlan100), cPtr, false);
    } else {
      ret = (AECDbDispRepCeilingGridPlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridPlan100), cPtr, true);
    }
    // Turns a native error recorded during the call into a managed exception before returning.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shadows the parent's static desc, so the class named at the call site picks the descriptor.
  /// </summary>
  public new static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass),CyneNix.AECDbDispRepCeilingGridPlan100_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The descriptor is wrapped with ownership false, so it is not deleted when the wrapper is
  /// disposed.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass),CyneNix.AECDbDispRepCeilingGridPlan100_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepCeilingGridPlan100_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Makes a new native Plan100 object. If no transaction is active, the caller's wrapper is the
  /// owner and its disposal deletes the object.
  /// </summary>
  public new static AECDbDispRepCeilingGridPlan100 createObject() {
    MemoryTransaction returnValueMemoryTransaction =  MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepCeilingGridPlan100_createObject();
    AECDbDispRepCeilingGridPlan100 ret = null;
    if (returnValueMemoryTransaction != null) {
      returnValueMemoryTransaction.AddObject((AECDbDispRepCeilingGridPlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridPlan100), cPtr, true));
      ret = (AECDbDispRepCeilingGridPlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridPlan100), cPtr, false);
    } else {
      ret = (AECDbDispRepCeilingGridPlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridPlan100), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The code comes from the native object, overriding the parent's value.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepCeilingGridPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new, not override, so this runs only through a reference typed as this class.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepCeilingGridPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads fields through the filer handle and casts the int status to OdResult without checking
  /// it.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepCeilingGridPlan100_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields through the filer. Errors are reported only through the
  /// pending-exception check.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepCeilingGridPlan100_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works on a raw pointer, so no wrapper instance is needed.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepCeilingGridPlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }


}

}
