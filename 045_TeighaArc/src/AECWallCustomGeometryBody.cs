/*
 * Wraps a native wall custom-geometry body so managed code can create, cast and DXF-serialize it,
 * and read or replace its faceted body. Each instance holds a handle to the native object plus an
 * ownership flag inherited from the base class, and Dispose deletes the native object only when
 * that flag is set. The factory methods hand an owning wrapper to the current memory transaction,
 * if one is open, and return a non-owning one. After every native call, any exception the native
 * side recorded during that call is rethrown.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECWallCustomGeometryBody : AECWallCustomGeometry {
  /// <summary>
  /// Pointer to the native object as this derived type. The base class keeps its own upcast
  /// pointer, so the two handles may hold different values.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base is given the upcast pointer so its inherited calls address the base part of the
  /// native object. When cMemoryOwn is true, this wrapper is responsible for deleting the native
  /// object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallCustomGeometryBody(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallCustomGeometryBody_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECWallCustomGeometryBody obj) {
    // A null wrapper maps to a zero handle, so a null argument still reaches the native side as a
    // zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a second Dispose finds it false and does not
          // delete the object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECWallCustomGeometryBody(swigCPtr);
        }
        // With the handle zeroed, later Dispose calls skip the native branch, while base.Dispose
        // still runs on every call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECWallCustomGeometryBody cast(Teigha.Core.OdRxObject pObj) {
    // If a transaction is open, the owning wrapper goes to it and the caller gets a non-owning
    // wrapper over the same pointer. The native object then lives until the transaction ends, not
    // until the returned wrapper is disposed. With no transaction, the returned wrapper is the
    // owner.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECWallCustomGeometryBody_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECWallCustomGeometryBody ret = null;
    if (mt != null)
    {
      mt.AddObject((AECWallCustomGeometryBody)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCustomGeometryBody), cPtr, true));
      ret = (AECWallCustomGeometryBody)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCustomGeometryBody), cPtr, false);
    }
    else
    {
      ret = (AECWallCustomGeometryBody)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCustomGeometryBody), cPtr, true);
    }
    // The check runs after the wrapper is built, so a failed cast still leaves any transaction
    // entry in place.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the result never deletes
    // it.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),  CyneNix.AECWallCustomGeometryBody_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),  CyneNix.AECWallCustomGeometryBody_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The extension object comes back non-owning, so disposing it leaves the native object alone.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECWallCustomGeometryBody_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECWallCustomGeometryBody createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Uses the same transaction ownership split as cast.
    IntPtr cPtr = CyneNix.AECWallCustomGeometryBody_createObject();
    AECWallCustomGeometryBody ret = null;
    if (mt != null)
    {
      mt.AddObject((AECWallCustomGeometryBody)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCustomGeometryBody), cPtr, true));
      ret = (AECWallCustomGeometryBody)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCustomGeometryBody), cPtr, false);
    }
    else
    {
      ret = (AECWallCustomGeometryBody)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCustomGeometryBody), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECWallCustomGeometryBody_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECWallCustomGeometryBody_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result code arrives as an int and is converted to OdResult here.
    int ret = CyneNix.AECWallCustomGeometryBody_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECWallCustomGeometryBody_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.FacetModeler.Body GetBody(out Teigha.FacetModeler.DeviationParams devDeviation) {
    // The returned Body wrapper owns the native pointer it is given, so disposing it frees that
    // body. devDeviation is filled by the native call.
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECWallCustomGeometryBody_GetBody__SWIG_0(swigCPtr, out devDeviation), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.FacetModeler.Body GetBody() {
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECWallCustomGeometryBody_GetBody__SWIG_1(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBody(Teigha.FacetModeler.Body bodyValue) {
    // Only the handle is passed, and the ownership flag of bodyValue is left unchanged, so that
    // wrapper stays the caller's to dispose.
    CyneNix.AECWallCustomGeometryBody_SetBody(swigCPtr, Teigha.FacetModeler.Body.getCPtr(bodyValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can be called with a pointer that has no
  /// managed object yet.
  /// </summary>
  protected static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECWallCustomGeometryBody_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
