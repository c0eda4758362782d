/*
 * Gives managed access to a native AECDbDispRepDoor object, extending AECDbDispRepOpeningBase;
 * AECDbDispRepDoorModel here extends it in turn. Calls pass this level's native handle to CyneNix
 * and turn any pending native error into an exception before returning. The current memory
 * transaction decides whether the caller or the transaction owns the native object that cast and
 * createObject return. The ownership flag is inherited, so clearing it in Dispose also stops base
 * levels from deleting.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECDbDispRepDoor : AECDbDispRepOpeningBase {
  /// <summary>
  /// Native pointer at the door level, separate from the pointer the opening-base level received
  /// through the upcast.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepDoor(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDoor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDoor obj) {
    // Returns a zero handle for null, so null can be passed to native calls that accept it.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // When a subclass such as AECDbDispRepDoorModel has already cleared the shared flag, this
        // test is false and only the handle is zeroed here.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDoor(swigCPtr);
        }
        // The zero handle marks this level as released, so a repeated Dispose goes straight to
        // base.Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepDoor cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The native cast result is wrapped even if it is zero; whether a failed cast gives null
    // depends on the wrapper factory.
    IntPtr ret = CyneNix.AECDbDispRepDoor_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepDoor retObj = null;
    // The transaction gets the owning wrapper and the caller a non-owning one over the same
    // pointer, so the caller's Dispose leaves the native object alive.
    if (memoryTr != null) {
      memoryTr.AddObject((AECDbDispRepDoor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoor), ret, true));
      retObj = (AECDbDispRepDoor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoor), ret, false);
    } else {
      retObj = (AECDbDispRepDoor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoor), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoor_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoor_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The queried object is wrapped without ownership, so disposing it does not delete the native
    // object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDoor_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepDoor createObject() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Builds the native object, then wraps it as cast does, according to whether a memory
    // transaction is open.
    IntPtr ret = CyneNix.AECDbDispRepDoor_createObject();
    AECDbDispRepDoor retObj = null;
    if (memoryTr != null) {
      memoryTr.AddObject((AECDbDispRepDoor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoor), ret, true));
      retObj = (AECDbDispRepDoor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoor), ret, false);
    } else {
      retObj = (AECDbDispRepDoor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoor), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public override ushort GetAECType() {
    // Forwards to the native type code for this level; subclasses override it with their own entry
    // points.
    ushort ret = CyneNix.AECDbDispRepDoor_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepDoor_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Returns the native status as OdResult; the pending-exception check runs before the cast.
    int ret = CyneNix.AECDbDispRepDoor_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDoor_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and pointer-based, so it works on a bare native pointer without a wrapper.
    string ret =  CyneNix.AECDbDispRepDoor_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

// vectorizer additions:
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Overridable alias for drawableType that returns the inherited result unchanged.
    return drawableType();
  }
}

}
