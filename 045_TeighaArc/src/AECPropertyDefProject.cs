/*
 * Wraps a native project property definition object in a managed class. Each method passes the
 * held native pointer to a CyneNix entry point and then rethrows any exception the native call
 * left pending. cast and createObject choose wrapper ownership from the current MemoryTransaction.
 * Dispose deletes the native object only while this wrapper owns it. The accessors get and set a
 * project info index, a project name and a project part, and DXF fields are read and written
 * through a filer.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
public class AECPropertyDefProject : AECPropertyDef {
  /// <summary>
  /// Pointer for this type, while the base receives the upcast one. HandleRef keeps the wrapper
  /// reachable during native calls that use it.
  /// </summary>
  private HandleRef swigCPtr;
  private System.Object locker = new System.Object();

  /// <summary>
  /// cMemoryOwn becomes the inherited swigCMemOwn flag, which Dispose reads to decide whether to
  /// delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECPropertyDefProject(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECPropertyDefProject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECPropertyDefProject obj) {
    // A null wrapper yields a zero handle, so the native side gets a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock keeps concurrent Dispose calls from both deleting. Clearing ownership before the
    // delete means a second Dispose, or one on a non-owning wrapper, never deletes. The handle is
    // zeroed either way, and base.Dispose always runs.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECPropertyDefProject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECPropertyDefProject cast(Teigha.Core.OdRxObject pObj) {
    // With an active transaction, the owning wrapper goes to the transaction and the caller gets a
    // non-owning wrapper over the same pointer, so disposing the result never deletes the native
    // object. With no transaction, the caller's wrapper owns it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECPropertyDefProject_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECPropertyDefProject ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefProject), ptr, true) as AECPropertyDefProject);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefProject), ptr, false) as AECPropertyDefProject;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefProject), ptr, true) as AECPropertyDefProject;
    }
    // Checked after wrapping, so a native failure throws instead of returning the new wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is non-owning, so disposing it leaves the native class description
    // intact.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDefProject_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDefProject_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Untyped factory; the returned wrapper does not own the native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECPropertyDefProject_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECPropertyDefProject createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Same ownership split as cast.
    IntPtr ptr = CyneNix.AECPropertyDefProject_createObject();
    AECPropertyDefProject ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefProject), ptr, true) as AECPropertyDefProject);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefProject), ptr, false) as AECPropertyDefProject;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefProject), ptr, true) as AECPropertyDefProject;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECPropertyDefProject_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECPropertyDefProject_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int status is cast to OdResult without checking that it is a defined value.
    int ret = CyneNix.AECPropertyDefProject_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECPropertyDefProject_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetProjectInfoIndex() {
    // The index is returned as the native side stores it. SetProjectInfoIndex passes its value
    // through unchecked.
    uint ret = CyneNix.AECPropertyDefProject_GetProjectInfoIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProjectInfoIndex(uint iIndex) {
    CyneNix.AECPropertyDefProject_SetProjectInfoIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetProjectName() {
    string ret = CyneNix.AECPropertyDefProject_GetProjectName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string goes to the native call as given, with no null or empty check here.
  /// </summary>
  public void SetProjectName(string strProjectName) {
    CyneNix.AECPropertyDefProject_SetProjectName(swigCPtr, strProjectName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetProjectPart() {
    string ret = CyneNix.AECPropertyDefProject_GetProjectPart(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProjectPart(string strProjectPart) {
    CyneNix.AECPropertyDefProject_SetProjectPart(swigCPtr, strProjectPart);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer and hides the base version with new, so a base-typed call reaches the base
  /// method.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECPropertyDefProject_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
