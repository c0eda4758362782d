/*
 * Exposes a native display-representation object to .NET, covering creation, casting, runtime
 * class lookup, protocol queries and DXF field input and output. Each instance keeps this type's
 * native pointer in swigCPtr and hands an upcast copy to its base class, so inherited and local
 * calls each use the matching view of one object. Each call goes to a CyneNix function and then
 * checks for an exception left pending by the native side. Native deletion is tied to the
 * ownership flag passed in, and Dispose clears that flag before deleting.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECDbDispRepSpaceModel : AECDbDispRepSpace {
  /// <summary>
  /// Shadows the inherited handle: this one holds the pointer as this type, and the base copy holds
  /// the upcast form.
  /// </summary>
  private new HandleRef swigCPtr;

  private Object locker = new Object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepSpaceModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepSpaceModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECDbDispRepSpaceModel obj) {
    // Passing null yields a zero handle, so callers can forward a missing object to native code as
    // a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the wrapper is already disposed, so repeated calls fall through to
      // base.Dispose without deleting again.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is reset before the delete, so by the time base.Dispose runs the wrapper no
          // longer claims ownership.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepSpaceModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepSpaceModel cast(Teigha.Core.OdRxObject pObj) {
    // With an active memory transaction, the transaction receives the owning wrapper and the
    // caller receives a non-owning one. Without a transaction, the caller's wrapper owns the
    // native object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepSpaceModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepSpaceModel ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceModel), cPtr, true) as AECDbDispRepSpaceModel);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceModel), cPtr, false) as AECDbDispRepSpaceModel;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceModel), cPtr, true) as AECDbDispRepSpaceModel;
    }
    // Checked only after the wrapper is built and any transaction registration is done, so an
    // exception can follow a registration.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The static class descriptor is wrapped without ownership, so this wrapper does not delete
    // it.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepSpaceModel_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Reads the class through this instance's handle, so calling it after Dispose passes a zero
    // handle to native code.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepSpaceModel_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Non-owning result, built by the untyped helper because the queried protocol object can be of
    // any class.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepSpaceModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepSpaceModel createObject() {
    // Same ownership split as cast, but the pointer comes from a fresh native allocation.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepSpaceModel_createObject();
    AECDbDispRepSpaceModel ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceModel), cPtr, true) as AECDbDispRepSpaceModel);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceModel), cPtr, false) as AECDbDispRepSpaceModel;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceModel), cPtr, true) as AECDbDispRepSpaceModel;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepSpaceModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepSpaceModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native integer result is converted to OdResult by a plain cast, with no range check.
    int ret = CyneNix.AECDbDispRepSpaceModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Has no return value, so errors show up only through the pending-exception check.
    CyneNix.AECDbDispRepSpaceModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // Works on a raw pointer without a wrapper, and hides the inherited static of the same name.
    string ret = CyneNix.AECDbDispRepSpaceModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      // Overridable entry point that, unless replaced, returns drawableType().
      return this.drawableType();
    }

}

}
