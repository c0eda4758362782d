/*
 * Wraps a native dimension override key so managed code can create one, cast an existing object to
 * it, ask for its runtime class and read or write its DXF fields. Every member forwards swigCPtr
 * to a matching CyneNix entry point and then rethrows any exception the native side left pending,
 * so errors surface only after the native call returns. createObject and cast check the current
 * memory transaction to decide whether the caller or the transaction owns the new wrapper's native
 * object. Dispose frees that object only when this wrapper owns it, and derived key classes chain
 * their Dispose into this one.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDimensionOverrideKeyLogical : AECImpObj {
  /// <summary>
  /// Pointer to the native object at this class's level; the HandleRef also holds this wrapper, so
  /// the wrapper stays reachable while a native call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base gets the pointer after CyneNix upcasts it, while this class keeps the pointer it was
  /// given; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDimensionOverrideKeyLogical(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverrideKeyLogical_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// For null this returns a zero handle rather than throwing, so the native call receives a null
  /// pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDimensionOverrideKeyLogical obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle is zeroed after it, so a second
  /// Dispose finds a zero handle and goes straight to base.Dispose. Because swigCMemOwn is
  /// inherited and is now false, the base does not delete the same native object again. A wrapper
  /// built with cMemoryOwn false only drops its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this)
    {
      if(swigCPtr.Handle != IntPtr.Zero)
      {
      if (swigCMemOwn) {
      swigCMemOwn = false;
        CyneNix.delete_AECDimensionOverrideKeyLogical(swigCPtr);
      }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

/// <summary>
/// With an active transaction, two wrappers share res: the one built with ownership true goes to
/// the transaction, and the caller gets one built with false. With no transaction, the caller's
/// wrapper owns the native object. Both wrappers exist before the pending-exception check, so a
/// native failure is thrown only after wrapping.
/// </summary>
public static AECDimensionOverrideKeyLogical cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDimensionOverrideKeyLogical_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDimensionOverrideKeyLogical ret = null;
    if (tr != null) {
      tr.AddObject((AECDimensionOverrideKeyLogical)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeyLogical), res, true));
      ret = (AECDimensionOverrideKeyLogical)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeyLogical), res, false);
    } else {
      ret = (AECDimensionOverrideKeyLogical)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeyLogical), res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so it describes this class itself rather than an instance; the descriptor is wrapped
  /// with ownership false.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideKeyLogical_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native object for its class, and derived keys override this, so an instance reports
  /// its runtime class, not its declared one.
  /// </summary>
  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideKeyLogical_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The untyped helper returns a plain OdRxObject wrapper made with ownership false; callers must
  /// cast the result themselves.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverrideKeyLogical_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast: inside a transaction the caller gets a non-owning
  /// wrapper, and outside one the caller owns the new native object.
  /// </summary>
  public static AECDimensionOverrideKeyLogical createObject() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDimensionOverrideKeyLogical_createObject();
    AECDimensionOverrideKeyLogical ret = null;
    if (tr != null) {
      tr.AddObject((AECDimensionOverrideKeyLogical)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeyLogical), res, true));
      ret = (AECDimensionOverrideKeyLogical)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeyLogical), res, false);
    } else {
      ret = (AECDimensionOverrideKeyLogical)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeyLogical), res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Virtual, and each derived key overrides it, so the value follows the runtime type.
  /// </summary>
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECDimensionOverrideKeyLogical_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual, and the derived classes declare their own, so which native entry runs depends on
  /// the declared type of the reference.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDimensionOverrideKeyLogical_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
/// <summary>
/// The native int is cast to OdResult as it is, with no range check here.
/// </summary>
public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDimensionOverrideKeyLogical_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDimensionOverrideKeyLogical_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// Static and takes a raw pointer, so it can be called on a pointer that has no wrapper.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDimensionOverrideKeyLogical_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
