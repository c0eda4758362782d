/*
 * Wraps a native door display representation, derived from AECDbDispRepDoorPlan, so managed code
 * can create, cast, query and serialize it. Most members pass the stored handle to a matching
 * CyneNix entry point and wrap any pointer it returns. Whether Dispose deletes the native object
 * depends on the ownership flag each wrapper is built with. After most native calls, any error the
 * native side left pending is rethrown as a managed exception.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepDoorRcp : AECDbDispRepDoorPlan {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepDoorRcp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDoorRcp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDoorRcp obj) {
    // Null maps to a zero handle, so a null argument reaches native code as a null pointer instead
    // of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete, so a second Dispose cannot free the same native
        // object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDoorRcp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the base still releases its own pointer.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepDoorRcp cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbDispRepDoorRcp ret = null;
    // Inside a memory transaction the same pointer is wrapped twice. The owning wrapper goes to
    // the transaction, and the caller gets a non-owning one, so disposing the result does not
    // delete the object.
    if(mt != null)
    {
      IntPtr stub = CyneNix.AECDbDispRepDoorRcp_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorRcp), stub, true));
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorRcp), stub, false) as AECDbDispRepDoorRcp;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorRcp), CyneNix.AECDbDispRepDoorRcp_cast(Teigha.Core.OdRxObject.getCPtr(pObj)), true) as AECDbDispRepDoorRcp;
    }
    // Raises any error the native cast recorded, but only after the wrapper has been built and, in
    // a transaction, registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Wrapped without ownership, so the returned descriptor does not own the native class object.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorRcp_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorRcp_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDoorRcp_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepDoorRcp createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbDispRepDoorRcp ret = null;
    if(mt != null)
    {
      IntPtr stub = CyneNix.AECDbDispRepDoorRcp_createObject();
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorRcp), stub, true));
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorRcp), stub, false) as AECDbDispRepDoorRcp;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorRcp), CyneNix.AECDbDispRepDoorRcp_createObject(), true) as AECDbDispRepDoorRcp;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepDoorRcp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

  /// <summary>
  /// Declared with new, so it hides the base method: only calls made through a reference typed as
  /// this class reach this native entry point.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepDoorRcp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an integer and is cast to OdResult with no range check.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispRepDoorRcp_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDoorRcp_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr){
    string ret = CyneNix.AECDbDispRepDoorRcp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
  private object locker = new object();

}

}
