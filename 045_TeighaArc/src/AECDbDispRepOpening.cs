/*
 * Presents a native opening display representation to .NET as a wrapper derived from
 * AECDbDispRepOpeningBase. Each method hands swigCPtr to a matching CyneNix native function and
 * then rethrows any exception the native call left pending. Ownership of the native memory is
 * decided where wrappers are made: cast and createObject let a current MemoryTransaction own it,
 * otherwise the returned wrapper does. Dispose deletes the native object only when owning and
 * always clears the handle it held.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECDbDispRepOpening : Teigha.Arc.AECDbDispRepOpeningBase {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class is given the upcast pointer, and this class keeps the pointer in its own type
  /// for the calls it forwards.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepOpening(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepOpening_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepOpening obj) {
    // A null argument turns into a zero handle so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete, so repeating Dispose cannot free the object a
        // second time; without ownership only the handle is dropped.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepOpening(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs on every call, including after the handle was already cleared.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepOpening cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepOpening_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepOpening res = null;
    // An active transaction receives an owning wrapper and frees the native object when it ends,
    // while the caller gets a non-owning wrapper over the same pointer. With no transaction the
    // caller's wrapper owns the object.
    if (mgr != null) {
	  mgr.AddObject((AECDbDispRepOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpening), ret, true));
	  res = (AECDbDispRepOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpening), ret, false);
    } else {
	  res = (AECDbDispRepOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpening), ret, true);
    }
    // Checked after wrapping, so a native failure surfaces as an exception and res is not
    // returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Returned without ownership; disposing it leaves the native descriptor in place.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepOpening_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepOpening_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The untyped helper wraps whatever class the extension has, without taking ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepOpening_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbDispRepOpening createObject() {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepOpening_createObject();
    AECDbDispRepOpening res = null;
    // Ownership follows the same rule as cast.
    if (mgr != null) {
	  mgr.AddObject((AECDbDispRepOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpening), ret, true));
	  res = (AECDbDispRepOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpening), ret, false);
    } else {
	  res = (AECDbDispRepOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepOpening), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepOpening_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepOpening_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepOpening_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int status is cast directly to OdResult.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepOpening_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer, so the native class name can be read without building a wrapper first.
    string ret = CyneNix.AECDbDispRepOpening_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Hides the base member with a new virtual slot and returns drawableType() as is.
    return this.drawableType();
  }

}

}
