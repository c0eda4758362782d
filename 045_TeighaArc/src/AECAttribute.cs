/*
 * Wraps a native attribute object that can be created, cast from any OdRxObject, copied from
 * another object, and read from or written to a DXF filer. It keeps its own pointer next to the
 * upcast pointer held by the AECImpObj base. createObject and cast give an owning wrapper to the
 * current memory transaction, if there is one, and return a non-owning wrapper. Every call passes
 * swigCPtr to a CyneNix entry point and then throws any exception CyneNix.SWIGPendingException has
 * queued.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECAttribute : AECImpObj {
  /// <summary>
  /// This level's native pointer. The base class keeps the upcast form passed in by the
  /// constructor.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECAttribute(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECAttribute_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, which lets callers pass null through to native calls.
  /// HandleRef keeps the wrapper alive during the call.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public new static System.Runtime.InteropServices.HandleRef getCPtr(global::Teigha.Arc.AECAttribute obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The instance lock serializes disposal. Clearing ownership before delete_AECAttribute means a
  /// repeated Dispose finds nothing to delete, and zeroing the handle makes later checks skip this
  /// block. base.Dispose runs in every case.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECAttribute(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a current transaction, the transaction gets the wrapper built with ownership true, and
  /// the caller gets a second, non-owning wrapper over the same pointer. Without a transaction, the
  /// returned wrapper owns the native object.
  /// </summary>
  public new static AECAttribute cast(global::Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction memoryTransaction_r = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECAttribute_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
    global::Teigha.Arc.AECAttribute ret = null;
    if(memoryTransaction_r != null) {
      memoryTransaction_r.AddObject(ret = (global::Teigha.Arc.AECAttribute)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECAttribute), cPtr, true));
      ret=(global::Teigha.Arc.AECAttribute)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECAttribute), cPtr, false);
    } else {
      ret = (global::Teigha.Arc.AECAttribute)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECAttribute), cPtr, true);
    }
    // Checked after wrapping, so a failed cast still throws even though a wrapper was already
    // built for the returned pointer.
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static global::Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECAttribute_desc(), false);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual global::Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECAttribute_isA(swigCPtr), false);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECAttribute_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast. Under a transaction, disposing the returned object does not call
  /// delete_AECAttribute, because it was built without ownership.
  /// </summary>
  public static AECAttribute createObject() {
    global::Teigha.Core.MemoryTransaction memoryTransaction_r = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECAttribute_createObject();
    global::Teigha.Arc.AECAttribute ret = null;
    if(memoryTransaction_r != null) {
      memoryTransaction_r.AddObject(ret = (global::Teigha.Arc.AECAttribute)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECAttribute), cPtr, true));
      ret=(global::Teigha.Arc.AECAttribute)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECAttribute), cPtr, false);
    } else {
      ret = (global::Teigha.Arc.AECAttribute)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECAttribute), cPtr, true);
    }
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the type code exactly as CyneNix reports it, with no mapping on this side.
  /// </summary>
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECAttribute_GetAECType(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECAttribute_referenceModule(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result is cast to OdResult and returned. A non-success code is not turned into an
  /// exception here, so callers must test it.
  /// </summary>
  public virtual global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    global::Teigha.Core.OdResult ret = (global::Teigha.Core.OdResult)CyneNix.AECAttribute_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECAttribute_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// pSource is passed as a pointer only, so a null source becomes a zero pointer in the call
  /// rather than a managed error.
  /// </summary>
  public virtual void copyFrom(global::Teigha.Core.OdRxObject pSource) {
    CyneNix.AECAttribute_copyFrom(swigCPtr, global::Teigha.Core.OdRxObject.getCPtr(pSource));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so the class name can be read without first creating a wrapper.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECAttribute_getRealClassName(ptr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
