/*
 * Wraps a native object as a managed subclass of AECDbDispRepBdgSectionLinePlan, with every member
 * calling the matching AECDbDispRepBdgSectionLinePlan100 entry in CyneNix on the stored pointer.
 * After each native call, any error recorded in CyneNix.SWIGPendingException is rethrown as a
 * managed exception. Instances are obtained through cast or createObject, which split memory
 * ownership according to whether a MemoryTransaction is current. Dispose frees the native object
 * only when this wrapper owns it, and only once.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbDispRepBdgSectionLinePlan100 : AECDbDispRepBdgSectionLinePlan {
  /// <summary>
  /// Holds the pointer as this class sees it, separate from the upcast pointer kept by the parent;
  /// after disposal it is a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepBdgSectionLinePlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepBdgSectionLinePlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepBdgSectionLinePlan100 obj) {
    // Null maps to a zero handle, which passes a null pointer to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing ownership before the delete means a second Dispose finds nothing to free.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepBdgSectionLinePlan100(swigCPtr);
        }
        // Reset whether or not memory was owned, so this wrapper no longer refers to the native
        // object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepBdgSectionLinePlan100 cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr fromswigptr = CyneNix.AECDbDispRepBdgSectionLinePlan100_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepBdgSectionLinePlan100 rettrMan = null;
    // When a transaction is open, the owning wrapper goes to the transaction, and the caller
    // receives a non-owning wrapper over the same pointer, so disposing that wrapper frees
    // nothing. With no transaction, the returned wrapper owns the memory.
    if (mt != null) {
      mt.AddObject(rettrMan = (AECDbDispRepBdgSectionLinePlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan100), fromswigptr, true));
      rettrMan = (AECDbDispRepBdgSectionLinePlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan100), fromswigptr, false);
    } else {
      rettrMan = (AECDbDispRepBdgSectionLinePlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan100), fromswigptr, true);
    }
    // The check comes after the wrapper is created, so an error reported by the native cast still
    // surfaces as an exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rettrMan;
  }

  public static OdRxClass desc() {
    // Wrapped with ownership false, because the descriptor belongs to native code and must outlive
    // this wrapper.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepBdgSectionLinePlan100_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepBdgSectionLinePlan100_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The queried object is returned without ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepBdgSectionLinePlan100_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepBdgSectionLinePlan100 createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr fromswigptr = CyneNix.AECDbDispRepBdgSectionLinePlan100_createObject();
    AECDbDispRepBdgSectionLinePlan100 rettrMan = null;
    // Same split as in cast, here for a freshly created native instance.
    if (mt != null) {
      mt.AddObject(rettrMan = (AECDbDispRepBdgSectionLinePlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan100), fromswigptr, true));
      rettrMan = (AECDbDispRepBdgSectionLinePlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan100), fromswigptr, false);
    } else {
      rettrMan = (AECDbDispRepBdgSectionLinePlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLinePlan100), fromswigptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rettrMan;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepBdgSectionLinePlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepBdgSectionLinePlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepBdgSectionLinePlan100_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int result is cast directly to OdResult.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepBdgSectionLinePlan100_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it works on a bare pointer before any wrapper exists for it.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepBdgSectionLinePlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual pass-through to the inherited drawableType.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
