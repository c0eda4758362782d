/*
 * Wraps a native AECDbDispRepColumnGridModel, derived from AECDbDispRepColumnGrid, so managed code
 * can create, cast, query, read and write DXF fields for, and dispose it. Each call passes the
 * stored native handle to the matching CyneNix function and then rethrows any pending native error
 * before returning. When the memory manager has a current transaction, createObject and cast give
 * the transaction its own wrapper with true as the ownership argument and return one with false.
 * Dispose first deletes the native object if this wrapper owns it, then disposes
 * AECDbDispRepColumnGrid and the levels above it.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbDispRepColumnGridModel : AECDbDispRepColumnGrid {
  /// <summary>
  /// Handle used by every instance call in this class; zeroed in Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The upcast pointer, not cPtr, is handed to AECDbDispRepColumnGrid, which repeats the same step
  /// for its own base.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepColumnGridModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepColumnGridModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepColumnGridModel obj) {
    // Yields a zero handle for null, so the static calls that take a wrapper never dereference a
    // null reference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Skipped when the handle is already zero, which makes Dispose repeatable at this level.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Reached only once per wrapper, because swigCMemOwn was set to false just above.
          CyneNix.delete_AECDbDispRepColumnGridModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepColumnGridModel cast(Teigha.Core.OdRxObject pObj) {
    AECDbDispRepColumnGridModel ret = null;
    // A null pObj reaches the native cast as a zero handle.
    IntPtr intPtr = CyneNix.AECDbDispRepColumnGridModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The wrapper choice depends on the transaction current at this call, not at the time pObj was
    // made.
    if(mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridModel), intPtr, true) as AECDbDispRepColumnGridModel);
      // Created with false; with true passed only to the transaction's wrapper, the two wrappers
      // over intPtr do not both carry the true flag.
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridModel), intPtr, false) as AECDbDispRepColumnGridModel;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridModel), intPtr, true) as AECDbDispRepColumnGridModel;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is built with false, and no instance handle is involved.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepColumnGridModel_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Reads the class through this object's own handle, unlike the static desc.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepColumnGridModel_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result comes from odrxCreateObjectInternal with false, the same path the other classes
    // use for queryX.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepColumnGridModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepColumnGridModel createObject() {
    AECDbDispRepColumnGridModel ret = null;
    // The native object exists before any wrapper is made; if a pending error is then thrown, a
    // current transaction still holds a wrapper for it.
    IntPtr intPtr = CyneNix.AECDbDispRepColumnGridModel_createObject();
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if(mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridModel), intPtr, true) as AECDbDispRepColumnGridModel);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridModel), intPtr, false) as AECDbDispRepColumnGridModel;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGridModel), intPtr, true) as AECDbDispRepColumnGridModel;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The type code comes straight from native code as a ushort.
    ushort ret = CyneNix.AECDbDispRepColumnGridModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepColumnGridModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int result is cast to OdResult without checking its range.
    int ret = CyneNix.AECDbDispRepColumnGridModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Returns nothing, so failure shows only through the pending-exception check that follows.
    CyneNix.AECDbDispRepColumnGridModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Reads the name from the raw pointer given, without touching swigCPtr.
    string ret = CyneNix.AECDbDispRepColumnGridModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to drawableType on this object.
    return this.drawableType();
  }
}
}
