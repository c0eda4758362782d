/*
 * Wraps a native door cross-section display representation, derived from AECDbDispRepDoor, and
 * forwards calls to CyneNix with the stored handle. Wrappers come from the constructor, cast or
 * createObject. When a memory transaction is current, those two factories hand an owning wrapper
 * to it and return a non-owning one. Dispose frees the native object only for owning wrappers, and
 * most methods rethrow a pending native error after their call.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepDoorXSection : AECDbDispRepDoor {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepDoorXSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDoorXSection_SWIGUpcast(cPtr), cMemoryOwn) {
    // This class's own pointer, kept separately from the upcast one given to the base.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDoorXSection obj) {
    // Null gives a zero handle, which native calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the native side was already released here, so only the base cleanup
      // runs.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared first, so a repeated Dispose skips the delete.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDoorXSection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Always reached inside the lock, so the base drops its upcast pointer too.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepDoorXSection cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbDispRepDoorXSection ret = null;
    if(mt != null)
    {
      // Two wrappers share this pointer: the transaction's wrapper owns it, and the returned one
      // does not.
      IntPtr stub = CyneNix.AECDbDispRepDoorXSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorXSection), stub, true));
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorXSection), stub, false) as AECDbDispRepDoorXSection;
    }
    else
    {
      // The returned wrapper owns the cast result when no transaction is active.
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorXSection), CyneNix.AECDbDispRepDoorXSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj)), true) as AECDbDispRepDoorXSection;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The native class descriptor is wrapped without taking ownership.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorXSection_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorXSection_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The helper is given no target type here; the returned object is not owned.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDoorXSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepDoorXSection createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbDispRepDoorXSection ret = null;
    if(mt != null)
    {
      IntPtr stub = CyneNix.AECDbDispRepDoorXSection_createObject();
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorXSection), stub, true));
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorXSection), stub, false) as AECDbDispRepDoorXSection;
    }
    else
    {
      // Without a transaction, the caller's wrapper owns the new object and deletes it on Dispose.
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorXSection), CyneNix.AECDbDispRepDoorXSection_createObject(), true) as AECDbDispRepDoorXSection;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The native type code is returned unchanged.
    ushort ret = CyneNix.AECDbDispRepDoorXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Returns the inherited drawableType result; subclasses may override this virtual member.
    return drawableType();
  }

  public new void referenceModule() {
    // Hides the base version with new, so calls through a base-typed reference do not reach this
    // entry point.
    CyneNix.AECDbDispRepDoorXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The integer returned by native code is cast to OdResult without checking its range.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispRepDoorXSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Native errors raised while writing through the filer are rethrown after the call.
    CyneNix.AECDbDispRepDoorXSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr){
    // Static and given a raw pointer, so it needs no wrapper instance.
    string ret = CyneNix.AECDbDispRepDoorXSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
  private object locker = new object();

}

}
