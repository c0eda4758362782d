/*
 * Exposes a native AECDbDispRepDoorModel object as a managed class that sits between
 * AECDbDispRepDoor, its base, and AECDbDispRepDoorElev, which derives from it. Each member passes
 * this level's handle to a CyneNix function and rethrows any pending native error. cast and
 * createObject wrap the returned pointer and give ownership to the current memory transaction if
 * one is open, otherwise to the caller. Dispose releases this level's handle and then the door
 * level's handle, deleting the native object at most once.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECDbDispRepDoorModel : AECDbDispRepDoor {
  /// <summary>
  /// Native pointer typed for this level; the door level stores its own upcast copy.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepDoorModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDoorModel_SWIGUpcast(cPtr), cMemoryOwn) {
    // Binding the handle to this keeps the wrapper reachable during native calls that use the
    // pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDoorModel obj) {
    // A null argument yields a zero handle, not a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // When a subclass such as AECDbDispRepDoorElev disposes first, the shared flag is already
        // false, so this level does not delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletes through the entry point for this type, so the native object is destroyed as an
          // AECDbDispRepDoorModel.
          CyneNix.delete_AECDbDispRepDoorModel(swigCPtr);
        }
        // With the zero handle, a repeated Dispose only reaches base.Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepDoorModel cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepDoorModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepDoorModel retObj = null;
    // The transaction takes the owning wrapper; the caller's non-owning wrapper can be disposed
    // without deleting the native object.
    if (memoryTr != null) {
      memoryTr.AddObject((AECDbDispRepDoorModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorModel), ret, true));
      retObj = (AECDbDispRepDoorModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorModel), ret, false);
    } else {
      // With no open transaction, the caller owns the result and must dispose it to delete the
      // native object.
      retObj = (AECDbDispRepDoorModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorModel), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorModel_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorModel_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The queried result is wrapped with no ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDoorModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepDoorModel createObject() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The native object exists before any wrapper; ownership then follows the same transaction
    // test as cast.
    IntPtr ret = CyneNix.AECDbDispRepDoorModel_createObject();
    AECDbDispRepDoorModel retObj = null;
    if (memoryTr != null) {
      memoryTr.AddObject((AECDbDispRepDoorModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorModel), ret, true));
      retObj = (AECDbDispRepDoorModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorModel), ret, false);
    } else {
      retObj = (AECDbDispRepDoorModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorModel), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public override ushort GetAECType() {
    // Returns the type code for this level, replacing the AECDbDispRepDoor value.
    ushort ret = CyneNix.AECDbDispRepDoorModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepDoorModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The status passes through as an int and is cast to OdResult after the error check.
    int ret = CyneNix.AECDbDispRepDoorModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDoorModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and pointer-based, so it runs for pointers that have no wrapper.
    string ret =  CyneNix.AECDbDispRepDoorModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

// vectorizer additions:
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Virtual forwarder to the inherited drawableType, so subclasses may override it.
    return drawableType();
  }
}

}
