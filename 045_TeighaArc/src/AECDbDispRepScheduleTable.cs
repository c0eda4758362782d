/*
 * Exposes a native schedule-table display representation to .NET by holding a HandleRef and
 * routing member calls through CyneNix. Those forwarded calls check for a pending native exception
 * and rethrow it before returning. createObject and cast hand out wrappers whose ownership depends
 * on whether a MemoryTransaction is open. Dispose deletes the native object only if this wrapper
 * owns it, then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECDbDispRepScheduleTable : AECDbDispRep {
  /// <summary>
  /// This class's own pointer to the native schedule-table object, distinct from the upcast one
  /// given to the base.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new Object();

  /// <summary>
  /// The base constructor gets the pointer converted by AECDbDispRepScheduleTable_SWIGUpcast, while
  /// this field keeps cPtr as passed. cMemoryOwn decides whether Dispose deletes.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepScheduleTable(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepScheduleTable_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepScheduleTable obj) {
    // Returns a zero handle for null, so a missing object becomes a null pointer on the native
    // side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The instance lock keeps concurrent Dispose calls from deleting the same native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete, so the delete runs at most once per wrapper.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepScheduleTable(swigCPtr);
        }
        // Zeroing the handle makes repeat Dispose calls pass straight to the base.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached on every call, so the base always gets to dispose.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepScheduleTable cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepScheduleTable_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepScheduleTable ret = null;
    // With a transaction, the owning wrapper is registered with it and a second, non-owning
    // wrapper over the same cPtr is returned. With none, the returned wrapper owns the object.
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepScheduleTable), cPtr, true) as AECDbDispRepScheduleTable);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepScheduleTable), cPtr, false) as AECDbDispRepScheduleTable;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepScheduleTable), cPtr, true) as AECDbDispRepScheduleTable;
    // Thrown after wrapping, so a failed call inside a transaction may still have registered an
    // owning wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The static descriptor is wrapped without ownership (false).
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepScheduleTable_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepScheduleTable_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Built by the untyped helper because the returned object's class follows protocolClass;
    // ownership false.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepScheduleTable_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepScheduleTable createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepScheduleTable_createObject();
    AECDbDispRepScheduleTable ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepScheduleTable), cPtr, true) as AECDbDispRepScheduleTable);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepScheduleTable), cPtr, false) as AECDbDispRepScheduleTable;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepScheduleTable), cPtr, true) as AECDbDispRepScheduleTable;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepScheduleTable_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepScheduleTable_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // Native code returns an int status, cast as-is to OdResult.
    int ret = CyneNix.AECDbDispRepScheduleTable_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepScheduleTable_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepScheduleTable_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands back the inherited drawableType. Being virtual, it can be overridden separately.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}

}
