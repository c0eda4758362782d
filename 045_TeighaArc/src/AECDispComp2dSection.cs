/*
 * Wraps a native AECDispComp2dSection as a subclass of AECDispCompEnt and exposes its component
 * name alongside the runtime-class, DXF and type calls it overrides. The constructor passes an
 * upcast pointer to the base class and keeps the original pointer for its own native calls.
 * Dispose deletes through this type's native destructor before the base class disposes. cast and
 * createObject choose ownership according to the current MemoryTransaction, and each method
 * rethrows any exception CyneNix has left pending.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECDispComp2dSection : AECDispCompEnt {
  /// <summary>
  /// Pointer at this type's level, distinct from the upcast pointer held by the base class.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDispComp2dSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDispComp2dSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDispComp2dSection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The owned flag is cleared before the native delete, so base.Dispose then runs with the flag
  /// already false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDispComp2dSection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction active, the transaction keeps the owning wrapper and the caller receives a
  /// non-owning wrapper over the same pointer. Otherwise the returned wrapper owns it. A null pObj
  /// is passed as a zero handle.
  /// </summary>
  public static AECDispComp2dSection cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDispComp2dSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDispComp2dSection ret = null;
    if (mt != null) {
      mt.AddObject(ret = (AECDispComp2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDispComp2dSection), cPtr, true));
      ret = (AECDispComp2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDispComp2dSection), cPtr, false);
    } else
      ret = (AECDispComp2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDispComp2dSection), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so the class descriptor is available without an instance; it is wrapped without
  /// ownership.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDispComp2dSection_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides instead of hiding, so calls through a base-typed reference reach this class's native
  /// isA.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDispComp2dSection_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned protocol object is wrapped without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDispComp2dSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast: an owning wrapper goes to the transaction if one is current,
  /// otherwise to the caller.
  /// </summary>
  public static AECDispComp2dSection createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDispComp2dSection_createObject();
    AECDispComp2dSection ret = null;
    if (mt != null) {
      mt.AddObject(ret = (AECDispComp2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDispComp2dSection), cPtr, true));
      ret = (AECDispComp2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDispComp2dSection), cPtr, false);
    } else
      ret = (AECDispComp2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDispComp2dSection), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The type code comes from this class's native implementation, even when called through a
  /// base-typed reference.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDispComp2dSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDispComp2dSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast to OdResult. The native side reads the fields from pFiler, which
  /// is passed as a zero handle when null.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDispComp2dSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDispComp2dSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The name is fetched from the native object on every call; the wrapper keeps no copy.
  /// </summary>
  public string GetComponentName() {
    string ret = CyneNix.AECDispComp2dSection_GetComponentName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is passed straight to the native setter without any checking in this wrapper.
  /// </summary>
  public void SetComponentName(string strName) {
    CyneNix.AECDispComp2dSection_SetComponentName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// protected static and taking a raw pointer, so it can be called without a wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDispComp2dSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
