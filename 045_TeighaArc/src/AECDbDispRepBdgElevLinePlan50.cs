/*
 * Wraps a native display representation object for .NET, forwarding each call through its handle
 * to a matching CyneNix entry point and then rethrowing any exception the native side left
 * pending. The class keeps its own handle in swigCPtr, while the base holds an upcast pointer to
 * the same native object. cast and createObject decide who frees that object. With an active
 * memory-manager transaction, the transaction holds the owning wrapper; otherwise the returned
 * wrapper owns it. Dispose deletes the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

/**
    <name>Teigha.Arc.AECDbDispRepBdgElevLinePlan50</name>
    <ns>Teigha.Arc</ns>
*/
public class AECDbDispRepBdgElevLinePlan50 : AECDbDispRepBdgElevLinePlan {
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepBdgElevLinePlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepBdgElevLinePlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECDbDispRepBdgElevLinePlan50 obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer rather than
    // this method throwing on obj.swigCPtr.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock( this ) {
      if(swigCPtr.Handle != IntPtr.Zero)
      {
        if (swigCMemOwn)
        {
          // The flag is cleared before the delete, so a second Dispose finds no ownership and
          // cannot delete the native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepBdgElevLinePlan50(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so any later call
        // through it passes a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs on every call, even when the handle was already zero.
      base.Dispose(disposing);
    }
  }

/// This api checks passed object (for example AcDbObjectPointer<>) is valid 
/// (pointer is not null and object is decendant of that class). 
/// If it is not then return null pointer. 
/// <param name="pObj"> The pObj .</param>
/// <returns> Return based casted object AECDbDispRepBdgElevLinePlan50.</returns>

  public static new AECDbDispRepBdgElevLinePlan50 cast(OdRxObject pObj) {
    // The transaction is read before the native call because it decides ownership of the wrapper
    // built below.
    var currentTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepBdgElevLinePlan50_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepBdgElevLinePlan50 retVal;
    if (ret == IntPtr.Zero) retVal = null;
    else if (currentTr != null)  {
      // The transaction receives an owning wrapper and the caller a non-owning one, so disposing
      // the returned object does not free the native object; the transaction does.
      currentTr.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan50), ret, true));
      retVal = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan50), ret, false) as AECDbDispRepBdgElevLinePlan50;
    }
    else  {
      retVal = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan50), ret, true) as AECDbDispRepBdgElevLinePlan50;
    }
    // The pending-exception check comes after the wrappers are built, so a native failure still
    // throws even when a wrapper was created.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public static new OdRxClass desc() {
    // The descriptor wrapper is created without ownership, so disposing it leaves the native class
    // descriptor in place.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepBdgElevLinePlan50_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepBdgElevLinePlan50_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Unlike cast, the result is wrapped through odrxCreateObjectInternal without a fixed wrapper
    // type, and without ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepBdgElevLinePlan50_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepBdgElevLinePlan50 createObject() {
    var currentTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepBdgElevLinePlan50_createObject();
    AECDbDispRepBdgElevLinePlan50 retVal;
    if (ret == IntPtr.Zero) retVal = null;
    else if (currentTr != null)  {
      // Same ownership split as in cast: the transaction owns the new native object and the
      // caller's wrapper does not.
      currentTr.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan50), ret, true));
      retVal = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan50), ret, false) as AECDbDispRepBdgElevLinePlan50;
    }
    else  {
      retVal = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan50), ret, true) as AECDbDispRepBdgElevLinePlan50;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepBdgElevLinePlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepBdgElevLinePlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepBdgElevLinePlan50_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast straight to OdResult with no range check.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepBdgElevLinePlan50_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  // Used to get real class name for QUALENIX SDK internal purposes.
  protected static new string getRealClassName(IntPtr ptr) {
    // Static and taking a raw pointer, so it needs no wrapper instance.
    string ret = CyneNix.AECDbDispRepBdgElevLinePlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// Gets the type of drawable
 
  new public virtual DrawableType vb_drawableType()
  {
    // The call goes through the OdGiDrawable view of this object; because the method is declared
    // new, a call made through a base-typed reference runs the base version instead.
    return ((OdGiDrawable)this).drawableType();
  }

  /// <summary>
  /// Hides the base's handle and keeps the pointer exactly as passed to the constructor, before the
  /// upcast.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
}

}
