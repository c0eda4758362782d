/*
 * Wraps a native classification property definition so .NET code can create, cast, file and edit
 * it. Each member calls a CyneNix entry point with the handle held in swigCPtr. Right after that
 * call it rethrows any exception the native side left pending, so errors surface as .NET
 * exceptions at the call site. Members that hand back a new native object (cast, createObject and
 * the two object-id getters) pick ownership from the current MemoryTransaction. With a transaction
 * open, the transaction keeps the owning wrapper and the caller gets a non-owning one. Dispose
 * deletes the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECPropertyDefClassification : AECPropertyDef {
  /// <summary>
  /// Pointer to the native object as this class sees it; the base class is given the upcast form of
  /// the same pointer, and each level releases its own view in Dispose.
  /// </summary>
  internal HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether disposing this wrapper deletes the native object; cPtr is stored
  /// unchanged here, while the base constructor receives it after the upcast call.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECPropertyDefClassification(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECPropertyDefClassification_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECPropertyDefClassification obj) {
    // A null wrapper maps to a zero handle, so a native call receives a null pointer instead of
    // failing on a null reference in .NET.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks the instance so two threads cannot both delete the native object. The ownership flag is
  /// cleared before the delete and the handle is zeroed afterwards. A second Dispose therefore
  /// finds a zero handle and goes straight to the base class.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECPropertyDefClassification(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to cast pObj to this type, then wraps the resulting pointer.
  /// </summary>
  public new static AECPropertyDefClassification cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECPropertyDefClassification_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECPropertyDefClassification ret = null;
    if (mt != null) {
        // With a transaction open, two wrappers share ptr: the owning one is handed to the
        // transaction, and the caller receives one built with ownership false, so disposing the
        // returned object does not delete the native object.
        mt.AddObject(((AECPropertyDefClassification)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefClassification), ptr, true)));
        ret = ((AECPropertyDefClassification)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefClassification), ptr, false));
    } else {
        // Without a transaction, the caller's wrapper owns the native object and deletes it on
        // Dispose.
        ret = ((AECPropertyDefClassification)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefClassification), ptr, true));
    }
    // The pending check runs after wrapping, so on a native error the wrappers already built are
    // not returned and the exception is thrown in place of ret.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // Built with ownership false, so disposing the returned class descriptor leaves the native
    // descriptor alive.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDefClassification_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Same descriptor wrapping as desc, but for the runtime class of this instance rather than the
    // static one.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDefClassification_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Wrapped without ownership and without naming a target type, unlike the typed wrapping used
    // by cast and desc.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECPropertyDefClassification_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native object and assigns ownership by the same transaction rule as cast.
  /// </summary>
  public new static AECPropertyDefClassification createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECPropertyDefClassification_createObject();
    AECPropertyDefClassification ret = null;
    if (mt != null) {
        mt.AddObject(((AECPropertyDefClassification)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefClassification), ptr, true)));
        ret = ((AECPropertyDefClassification)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefClassification), ptr, false));
    } else {
        ret = ((AECPropertyDefClassification)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefClassification), ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECPropertyDefClassification_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECPropertyDefClassification_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult; only pending native exceptions
    // are thrown, so callers must check the returned status themselves.
    int ret = CyneNix.AECPropertyDefClassification_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECPropertyDefClassification_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call wraps a newly returned native object id. If a transaction is open it owns that id;
  /// otherwise the returned OdDbObjectId owns it.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetClassificationSystem() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECPropertyDefClassification_GetClassificationSystem(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
        mt.AddObject((new Teigha.TD.OdDbObjectId(ptr, true)));
        ret = (new Teigha.TD.OdDbObjectId(ptr, false));
    } else {
        ret = (new Teigha.TD.OdDbObjectId(ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetClassificationSystem(Teigha.TD.OdDbObjectId idClassificationSystemDef) {
    // getCPtr turns a null id into a zero handle, so a null argument reaches the native setter as
    // a null pointer.
    CyneNix.AECPropertyDefClassification_SetClassificationSystem(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idClassificationSystemDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same ownership rule as GetClassificationSystem, applied to the property set definition id.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetPropertySetDef() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECPropertyDefClassification_GetPropertySetDef(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
        mt.AddObject((new Teigha.TD.OdDbObjectId(ptr, true)));
        ret = (new Teigha.TD.OdDbObjectId(ptr, false));
    } else {
        ret = (new Teigha.TD.OdDbObjectId(ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPropertySetDef(Teigha.TD.OdDbObjectId idPropertySetDef) {
    CyneNix.AECPropertyDefClassification_SetPropertySetDef(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetPropertyDefIndex() {
    uint ret = CyneNix.AECPropertyDefClassification_GetPropertyDefIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed to the native side without any range check here.
  /// </summary>
  public void SetPropertyDefIndex(uint iIndex) {
    CyneNix.AECPropertyDefClassification_SetPropertyDefIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and hiding the base version; it takes a raw pointer rather than a wrapper, so the class
  /// name can be asked for before any wrapper of that pointer exists.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECPropertyDefClassification_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
