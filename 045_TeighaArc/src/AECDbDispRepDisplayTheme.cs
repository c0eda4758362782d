/*
 * Wraps a native AECDbDispRepDisplayTheme object in a managed class derived from AECDbDispRep.
 * Each member forwards to a CyneNix entry point with the stored native handle, then checks
 * CyneNix.SWIGPendingException so that a native error is rethrown as a .NET exception. Wrappers
 * come from cast or createObject, which use the current memory transaction to decide which wrapper
 * owns the native object. Dispose deletes the native object only if this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECDbDispRepDisplayTheme : AECDbDispRep {
  /// <summary>
  /// Pointer to this exact native type; the base class keeps its own upcast pointer, so Dispose
  /// clears both levels.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepDisplayTheme(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDisplayTheme_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef keeps this wrapper reachable for as long as a native call that uses the pointer is
    // running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDisplayTheme obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
    // a throw here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete, so a second Dispose sees false and never deletes
        // the same native object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDisplayTheme(swigCPtr);
        }
        // Zeroing the handle makes later calls skip this block; base.Dispose still runs every time
        // to release the base-level handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepDisplayTheme cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepDisplayTheme_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepDisplayTheme retObj = null;
    // With an open transaction, two wrappers share one pointer: the one built with ownership true
    // goes to the transaction, and the caller gets one with ownership false, so disposing the
    // caller's copy never deletes the native object.
    if (memoryTr != null) {
      memoryTr.AddObject((AECDbDispRepDisplayTheme)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDisplayTheme), ret, true));
      retObj = (AECDbDispRepDisplayTheme)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDisplayTheme), ret, false);
    } else {
      // With no transaction, the caller's wrapper owns the object and deletes it when disposed.
      retObj = (AECDbDispRepDisplayTheme)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDisplayTheme), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the result leaves the native
    // descriptor intact.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDisplayTheme_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDisplayTheme_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDisplayTheme_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepDisplayTheme createObject() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Follows the same ownership split as cast once the native object exists.
    IntPtr ret = CyneNix.AECDbDispRepDisplayTheme_createObject();
    AECDbDispRepDisplayTheme retObj = null;
    if (memoryTr != null) {
      memoryTr.AddObject((AECDbDispRepDisplayTheme)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDisplayTheme), ret, true));
      retObj = (AECDbDispRepDisplayTheme)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDisplayTheme), ret, false);
    } else {
      retObj = (AECDbDispRepDisplayTheme)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDisplayTheme), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepDisplayTheme_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepDisplayTheme_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult; a code with no named member
    // stays its plain number.
    int ret = CyneNix.AECDbDispRepDisplayTheme_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDisplayTheme_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer, so it can be called on a pointer that has no wrapper yet.
    string ret =  CyneNix.AECDbDispRepDisplayTheme_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

// vectorizer additions:
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Virtual pass-through to the inherited drawableType, so a subclass can override what is
    // reported under this name.
    return drawableType();
  }
}

}
