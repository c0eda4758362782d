/*
 * Wraps a native AECOverrideHatchAlignment object and exposes its stored values through CyneNix.
 * The stored values are a material id, a display representation id, a 2D offset, a rotation, a
 * visibility flag, an apply-by-orientation flag, a face orientation, and a plane given by origin
 * and normal. Every method forwards swigCPtr to CyneNix and afterwards rethrows any exception
 * pending in CyneNix.SWIGPendingException. Returned wrappers differ in ownership. The cast,
 * createObject, GetMaterial and GetDispRep results are split between the current MemoryTransaction
 * and the caller. GetOffset and GetPlaneOrigin return owning copies, and GetPlaneNormal returns a
 * non-owning wrapper. Dispose deletes the native object only while this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECOverrideHatchAlignment : Teigha.Arc.AECOverride {
  /// <summary>
  /// Pointer exactly as handed to the constructor; the base holds the upcast form, and every
  /// CyneNix call here uses this one.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer; the base gets the result of
  /// AECOverrideHatchAlignment_SWIGUpcast, and cMemoryOwn decides whether Dispose deletes the
  /// object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECOverrideHatchAlignment(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECOverrideHatchAlignment_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so native calls get a null pointer rather than this method
  /// throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECOverrideHatchAlignment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so that a second Dispose skips it and the native object is
          // deleted at most once.
          swigCMemOwn = false;
          CyneNix.delete_AECOverrideHatchAlignment(swigCPtr);
        }
        // Reset whether or not the wrapper owned the object, so later calls pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Casts pObj on the native side and wraps the result under the transaction rule below.
  /// </summary>
  public static AECOverrideHatchAlignment cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction _tmpc = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr _ret_swig = CyneNix.AECOverrideHatchAlignment_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECOverrideHatchAlignment _ret = null;
    // With a current transaction, an owning wrapper goes to the transaction and the caller gets a
    // non-owning one over the same pointer, so the transaction decides when the native object is
    // freed; otherwise the caller's wrapper owns it.
    if (_tmpc != null) {
      _tmpc.AddObject((AECOverrideHatchAlignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideHatchAlignment), _ret_swig, true));
      _ret = (AECOverrideHatchAlignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideHatchAlignment), _ret_swig, false);
    }
    else
      _ret = (AECOverrideHatchAlignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideHatchAlignment), _ret_swig, true);

    // Runs after the wrapper is built, so a failed native cast surfaces as a managed exception
    // from this call.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  /// <summary>
  /// Class descriptor of the type, as opposed to isA below, which asks this instance; both are
  /// wrapped without ownership.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass _ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECOverrideHatchAlignment_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass _ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECOverrideHatchAlignment_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  /// <summary>
  /// Wrapped by the untyped helper with ownership false, so the caller receives a plain OdRxObject
  /// it must not expect to delete.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject _ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECOverrideHatchAlignment_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  /// <summary>
  /// Hides the base createObject with new, so this type's factory builds this class; the
  /// transaction rule matches cast.
  /// </summary>
  public static new AECOverrideHatchAlignment createObject() {
    Teigha.Core.MemoryTransaction _tmpc = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr _ret_swig = CyneNix.AECOverrideHatchAlignment_createObject();
    AECOverrideHatchAlignment _ret = null;
    if (_tmpc != null) {
      _tmpc.AddObject((AECOverrideHatchAlignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideHatchAlignment), _ret_swig, true));
      _ret = (AECOverrideHatchAlignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideHatchAlignment), _ret_swig, false);
    }
    else
      _ret = (AECOverrideHatchAlignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideHatchAlignment), _ret_swig, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  public override ushort GetAECType() {
    ushort _ret = CyneNix.AECOverrideHatchAlignment_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  public new void referenceModule() {
    CyneNix.AECOverrideHatchAlignment_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int status from the native reader is cast straight to OdResult.
    int _ret = CyneNix.AECOverrideHatchAlignment_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)_ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECOverrideHatchAlignment_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The material id is wrapped under the same transaction rule as cast, so with a transaction open
  /// the caller's id wrapper does not own the native id.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetMaterial() {
    Teigha.Core.MemoryTransaction _tmpc = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr _ret_swig = CyneNix.AECOverrideHatchAlignment_GetMaterial(swigCPtr);
    Teigha.TD.OdDbObjectId _ret = null;
    if (_tmpc != null) {
      _tmpc.AddObject(new Teigha.TD.OdDbObjectId(_ret_swig, true));
      _ret = new Teigha.TD.OdDbObjectId(_ret_swig, false);
    }
    else
      _ret = new Teigha.TD.OdDbObjectId(_ret_swig, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  public void SetMaterial(Teigha.TD.OdDbObjectId idMaterial) {
    CyneNix.AECOverrideHatchAlignment_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idMaterial));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Display representation id, returned under the same transaction rule as GetMaterial.
  /// </summary>
  public new Teigha.TD.OdDbObjectId GetDispRep() {
    Teigha.Core.MemoryTransaction _tmpc = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr _ret_swig = CyneNix.AECOverrideHatchAlignment_GetDispRep(swigCPtr);
    Teigha.TD.OdDbObjectId _ret = null;
    if (_tmpc != null) {
      _tmpc.AddObject(new Teigha.TD.OdDbObjectId(_ret_swig, true));
      _ret = new Teigha.TD.OdDbObjectId(_ret_swig, false);
    }
    else
      _ret = new Teigha.TD.OdDbObjectId(_ret_swig, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  public new void SetDispRep(Teigha.TD.OdDbObjectId idDispRep) {
    CyneNix.AECOverrideHatchAlignment_SetDispRep(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeVector2d GetOffset() {
    // Wrapped with ownership true and outside any transaction, so disposing the returned vector
    // deletes its native copy.
    Teigha.Core.OdGeVector2d _ret = new Teigha.Core.OdGeVector2d(CyneNix.AECOverrideHatchAlignment_GetOffset(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  /// <summary>
  /// Unlike SetPlaneOrigin and SetPlaneNormal, which pass a HandleRef, this passes the bare IntPtr
  /// taken from the vector's handle.
  /// </summary>
  public void SetOffset(Teigha.Core.OdGeVector2d vOffset) {
    // Only the raw handle is passed, so the HandleRef does not keep vOffset alive during the call;
    // GC.KeepAlive keeps the argument referenced until the native call returns.
    CyneNix.AECOverrideHatchAlignment_SetOffset(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle);
    GC.KeepAlive(vOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetRotation() {
    // The rotation value comes back from the native object as is, with no unit conversion here.
    double ret = CyneNix.AECOverrideHatchAlignment_GetRotation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRotation(double dRotation) {
    CyneNix.AECOverrideHatchAlignment_SetRotation(swigCPtr, dRotation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsVisibleHatch() {
    // Reads the visibility flag written by SetIsVisibleHatch.
    bool ret = CyneNix.AECOverrideHatchAlignment_IsVisibleHatch(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsVisibleHatch(bool bVisible) {
    CyneNix.AECOverrideHatchAlignment_SetIsVisibleHatch(swigCPtr, bVisible);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsApplyByOrientation() {
    // Reads the flag written by SetIsApplyByOrientation; GetOrientation holds the FaceOrientation
    // value that goes with it.
    bool ret = CyneNix.AECOverrideHatchAlignment_IsApplyByOrientation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsApplyByOrientation(bool bByOrientation) {
    CyneNix.AECOverrideHatchAlignment_SetIsApplyByOrientation(swigCPtr, bByOrientation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.FacetModeler.FaceOrientation GetOrientation() {
    // The native side returns the orientation as an int, which is cast to FaceOrientation without
    // a range check, so an unnamed value passes through.
    int ret = CyneNix.AECOverrideHatchAlignment_GetOrientation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.FacetModeler.FaceOrientation)ret;
  }

  public void SetOrientation(Teigha.FacetModeler.FaceOrientation eOrientation) {
    // The enum is sent as its int value, the same form GetOrientation casts back.
    CyneNix.AECOverrideHatchAlignment_SetOrientation(swigCPtr, (int)eOrientation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint3d GetPlaneOrigin() {
    // Wrapped with ownership true, so the returned point is the caller's to dispose.
    Teigha.Core.OdGePoint3d _ret = new Teigha.Core.OdGePoint3d(CyneNix.AECOverrideHatchAlignment_GetPlaneOrigin(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  public void SetPlaneOrigin(Teigha.Core.OdGePoint3d ptOrigin) {
    CyneNix.AECOverrideHatchAlignment_SetPlaneOrigin(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptOrigin));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeVector3d GetPlaneNormal() {
    // Unlike GetPlaneOrigin and GetOffset, the vector is wrapped with ownership false, so
    // disposing it does not delete the native vector.
    Teigha.Core.OdGeVector3d _ret = new Teigha.Core.OdGeVector3d(CyneNix.AECOverrideHatchAlignment_GetPlaneNormal(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  public void SetPlaneNormal(Teigha.Core.OdGeVector3d vNormal) {
    // The origin and this normal are stored by separate calls, so the plane can be read between
    // them with only one of the two values updated.
    CyneNix.AECOverrideHatchAlignment_SetPlaneNormal(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vNormal));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and given a raw pointer, so no wrapper instance is needed; it returns the class name
  /// the native side reports.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECOverrideHatchAlignment_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
