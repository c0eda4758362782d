/*
 * Presents a native object as a managed subclass of AECDbDispRepBdgSectionLinePlan, forwarding
 * each member to the AECDbDispRepBdgSectionLinePlan50 functions in CyneNix with the stored
 * pointer. Every forwarded call ends by checking CyneNix.SWIGPendingException and throwing what it
 * holds, so native failures reach the caller as exceptions. cast and createObject produce wrappers
 * and decide, using the current MemoryTransaction, which wrapper owns the native memory. Dispose
 * deletes the native object only for the owning wrapper, and never twice.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbDispRepBdgSectionLinePlan50 : AECDbDispRepBdgSectionLinePlan {
  /// <summary>
  /// Pointer in this class's own terms; the parent keeps the upcast form, and this becomes a zero
  /// handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepBdgSectionLinePlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepBdgSectionLinePlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepBdgSectionLinePlan50 obj) {
    // Returns a zero handle for null, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is dropped before deleting, which makes later Dispose calls leave the native
        // object alone.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepBdgSectionLinePlan50(swigCPtr);
        }
        // Zeroed in every case, so a disposed wrapper no longer points at native memory.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepBdgSectionLinePlan50 cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr fromswigptr = CyneNix.AECDbDispRepBdgSectionLinePlan50_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepBdgSectionLinePlan50 rettrMan = null;
    // If a transaction is current, it takes the owning wrapper, and a separate non-owning wrapper
    // over the same pointer is returned; the native object is then released through the
    // transaction. Otherwise the caller owns the memory through the returned wrapper.
    if (mt != null) {
      mt.AddObject(rettrMan = (AECDbDispRepBdgSectionLinePlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan50), fromswigptr, true));
      rettrMan = (AECDbDispRepBdgSectionLinePlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan50), fromswigptr, false);
    } else {
      rettrMan = (AECDbDispRepBdgSectionLinePlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan50), fromswigptr, true);
    }
    // Rethrows any error the native cast recorded, after the wrapper has already been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rettrMan;
  }

  public static OdRxClass desc() {
    // Not owned, so disposing the returned descriptor leaves the native class description intact.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepBdgSectionLinePlan50_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepBdgSectionLinePlan50_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The result is wrapped without taking ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepBdgSectionLinePlan50_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepBdgSectionLinePlan50 createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr fromswigptr = CyneNix.AECDbDispRepBdgSectionLinePlan50_createObject();
    AECDbDispRepBdgSectionLinePlan50 rettrMan = null;
    // Follows the cast pattern: the transaction keeps the owning wrapper and the caller receives a
    // non-owning one.
    if (mt != null) {
      mt.AddObject(rettrMan = (AECDbDispRepBdgSectionLinePlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan50), fromswigptr, true));
      rettrMan = (AECDbDispRepBdgSectionLinePlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan50), fromswigptr, false);
    } else {
      rettrMan = (AECDbDispRepBdgSectionLinePlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan50), fromswigptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rettrMan;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepBdgSectionLinePlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepBdgSectionLinePlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepBdgSectionLinePlan50_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int status is cast to OdResult as is.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepBdgSectionLinePlan50_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer and needs no instance, so a native class name can be read before a wrapper
  /// exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepBdgSectionLinePlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Routes the inherited drawableType through a virtual method.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
