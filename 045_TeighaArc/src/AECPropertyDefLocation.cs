/*
 * Wraps a native location property definition, which holds an AEC class name, the object id of a
 * property set definition and an unsigned property index. Each accessor forwards to a CyneNix
 * entry point with the wrapped pointer and rethrows any exception the native side left pending.
 * Creation, casting and the object id getter tie native lifetime to the current memory transaction
 * when one exists, and Dispose frees the native object only if this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// This class inherits from AECPropertyDef class and defines a location type of property, 
/// that can be used only as a value for a AECDbPropertyDefRecord object. A location 
/// type of property defines the name of AEC system class, a name of property definition
/// boject and the propeerty index of the property in the record.
/// </summary>
public class AECPropertyDefLocation : AECPropertyDef {
  /// <summary>
  /// Native pointer for this type. The base class receives the upcast pointer from the constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECPropertyDefLocation(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECPropertyDefLocation_SWIGUpcast(cPtr), cMemoryOwn) {
    // The HandleRef keeps this wrapper alive for the duration of native calls that use the
    // pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECPropertyDefLocation obj) {
    // Null maps to a zero handle, which lets a missing wrapper reach native code as a null
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is cleared before the delete, so repeated Dispose calls delete the native object
    // at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECPropertyDefLocation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base cleanup runs on every path, including after a non-owning wrapper has only zeroed its
      // handle.
      base.Dispose(disposing);
    }
  }

  public static new AECPropertyDefLocation cast(Teigha.Core.OdRxObject pObj) {
    // When a transaction is active, an owning wrapper goes to the transaction and the caller
    // receives a non-owning wrapper over the same pointer. Otherwise the caller's wrapper owns the
    // object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECPropertyDefLocation_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECPropertyDefLocation ret = null;
    if (mt != null) {
      mt.AddObject((AECPropertyDefLocation)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefLocation), cPtr, true));
      ret = (AECPropertyDefLocation)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefLocation), cPtr, false);
    } else {
      ret = (AECPropertyDefLocation)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefLocation), cPtr, true);
    }
    // Any error the native cast recorded is raised only after the wrapper has been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDefLocation_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDefLocation_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The returned extension object is not owned by the wrapper.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECPropertyDefLocation_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECPropertyDefLocation createObject() {
    // Ownership follows the same transaction rule as cast.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECPropertyDefLocation_createObject();
    AECPropertyDefLocation ret = null;
    if (mt != null) {
      mt.AddObject((AECPropertyDefLocation)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefLocation), cPtr, true));
      ret = (AECPropertyDefLocation)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefLocation), cPtr, false);
    } else {
      ret = (AECPropertyDefLocation)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefLocation), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECPropertyDefLocation_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECPropertyDefLocation_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECPropertyDefLocation_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status integer is reinterpreted as OdResult without validation.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECPropertyDefLocation_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetAecClassName() {
    string ret = CyneNix.AECPropertyDefLocation_GetAecClassName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAecClassName(string strClassName) {
    CyneNix.AECPropertyDefLocation_SetAecClassName(swigCPtr, strClassName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetPropertySetDef() {
    // The object id comes back as a native allocation, so it follows the transaction rule: with a
    // transaction, the transaction holds the owning wrapper and the caller gets a non-owning one;
    // without one, the caller's id owns the memory.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECPropertyDefLocation_GetPropertySetDef(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPropertySetDef(Teigha.TD.OdDbObjectId idPropertySetDef) {
    // A null id is passed as a zero handle through getCPtr.
    CyneNix.AECPropertyDefLocation_SetPropertySetDef(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Index of the property within its property set definition, returned as an unsigned value.
  /// </summary>
  public uint GetProperyDefIndex() {
    uint ret = CyneNix.AECPropertyDefLocation_GetProperyDefIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProperyDefIndex(uint iIndex) {
    CyneNix.AECPropertyDefLocation_SetProperyDefIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works from a raw pointer, so the class name is available before a wrapper is built.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECPropertyDefLocation_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
