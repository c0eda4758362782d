/*
 * Binds a native AECDbDispRepDoorElev object to a managed class three levels deep: it extends
 * AECDbDispRepDoorModel, which extends AECDbDispRepDoor. Every level stores its own native handle,
 * but all of them share one inherited ownership flag. Native calls go through CyneNix, and a
 * pending native error is thrown on the managed side right after each call. cast and createObject
 * hand ownership either to the open memory transaction or to the caller.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECDbDispRepDoorElev : AECDbDispRepDoorModel {
  /// <summary>
  /// Handle for the elevation level; DoorModel and Door each keep their own upcast copy of the same
  /// object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepDoorElev(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDoorElev_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDoorElev obj) {
    // Null maps to a zero handle, which native entry points receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Trace for an owning wrapper: this level deletes through delete_AECDbDispRepDoorElev and
        // clears the shared flag, then DoorModel and Door see false and only zero their handles,
        // so the object is deleted once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDoorElev(swigCPtr);
        }
        // Cleared after the delete, so later calls skip both the delete and this reset.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepDoorElev cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepDoorElev_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepDoorElev retObj = null;
    // The owning wrapper goes to the transaction and the returned one has ownership false, so
    // disposing the result does not delete the native object.
    if (memoryTr != null) {
      memoryTr.AddObject((AECDbDispRepDoorElev)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorElev), ret, true));
      retObj = (AECDbDispRepDoorElev)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorElev), ret, false);
    } else {
      // With no transaction, the returned wrapper owns the native object.
      retObj = (AECDbDispRepDoorElev)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorElev), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership; disposing it leaves the native class record
    // alone.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorElev_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorElev_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The protocol class is passed by its handle, or a zero handle if it is null.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDoorElev_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepDoorElev createObject() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Creates the native object before wrapping it, with the same ownership rule as cast.
    IntPtr ret = CyneNix.AECDbDispRepDoorElev_createObject();
    AECDbDispRepDoorElev retObj = null;
    if (memoryTr != null) {
      memoryTr.AddObject((AECDbDispRepDoorElev)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorElev), ret, true));
      retObj = (AECDbDispRepDoorElev)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorElev), ret, false);
    } else {
      retObj = (AECDbDispRepDoorElev)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorElev), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public override ushort GetAECType() {
    // Forwards to the elevation-level type code, replacing the DoorModel override.
    ushort ret = CyneNix.AECDbDispRepDoorElev_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepDoorElev_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int status is cast to OdResult only after the pending-exception check passes.
    int ret = CyneNix.AECDbDispRepDoorElev_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDoorElev_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Works on a raw pointer, so no wrapper object is needed.
    string ret =  CyneNix.AECDbDispRepDoorElev_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

// vectorizer additions:
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Returns the inherited drawableType; being virtual, subclasses may replace it.
    return drawableType();
  }
}

}
