/*
 * Wraps a native AECDispComp object as a subclass of AECImpObj and forwards its runtime-class, DXF
 * and type queries to CyneNix entry points. The constructor hands the base class an upcast
 * pointer, while this class keeps the original pointer for its own native calls. cast and
 * createObject choose ownership according to the current MemoryTransaction, and each method
 * rethrows any exception CyneNix has left pending.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECDispComp : AECImpObj {
  /// <summary>
  /// Pointer at this type's level, separate from the upcast pointer the base class received.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDispComp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDispComp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDispComp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this type's native destructor only when owned, clearing the owned flag first,
  /// and then runs base.Dispose with the flag already false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDispComp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction active, the transaction receives an owning wrapper and the caller gets a
  /// second, non-owning wrapper over the same pointer. With none, the caller's wrapper owns it. A
  /// null pObj is passed as a zero handle.
  /// </summary>
  public static AECDispComp cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDispComp_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDispComp ret = null;
    if (mt != null) {
      mt.AddObject(ret = (AECDispComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDispComp), cPtr, true));
      ret = (AECDispComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDispComp), cPtr, false);
    } else
      ret = (AECDispComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDispComp), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDispComp_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new virtual, so it hides the base isA and starts a new override chain for derived
  /// types.
  /// </summary>
  public new virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDispComp_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership and may be any OdRxObject type.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDispComp_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDispComp createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDispComp_createObject();
    AECDispComp ret = null;
    if (mt != null) {
      mt.AddObject(ret = (AECDispComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDispComp), cPtr, true));
      ret = (AECDispComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDispComp), cPtr, false);
    } else
      ret = (AECDispComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDispComp), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECDispComp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDispComp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result arrives as an int and is cast to OdResult.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDispComp_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDispComp_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and taking a raw pointer, so it can be called before any wrapper exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDispComp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
