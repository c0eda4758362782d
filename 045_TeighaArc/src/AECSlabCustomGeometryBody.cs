/*
 * Extends the slab custom geometry wrapper with a faceted body: GetBody and SetBody move a
 * Teigha.FacetModeler.Body between managed code and the native object. The virtual members of the
 * base wrapper are overridden to call the body-specific CyneNix entry points. Creation, casting
 * and disposal follow the base ownership scheme: a MemoryTransaction, when present, holds the
 * owning wrapper, and Dispose deletes the native object only while this wrapper owns it. Every
 * call rethrows any exception left pending by the native side.
 */
namespace Teigha.Arc {

public class AECSlabCustomGeometryBody : AECSlabCustomGeometry {
  /// <summary>
  /// Shadows the base class's swigCPtr with a handle to the body-typed native pointer; each class
  /// in the chain zeroes its own copy in Dispose.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// The base receives the pointer converted by AECSlabCustomGeometryBody_SWIGUpcast, while this
  /// class keeps cPtr unchanged.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSlabCustomGeometryBody(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSlabCustomGeometryBody_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a HandleRef with IntPtr.Zero, giving the native side a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECSlabCustomGeometryBody obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through delete_AECSlabCustomGeometryBody and then calls base.Dispose. By then the
  /// inherited swigCMemOwn is already false, so AECSlabCustomGeometry.Dispose only zeroes its
  /// handle and does not delete the object a second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSlabCustomGeometryBody(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side for a body-typed view of pObj and wraps the resulting pointer.
  /// </summary>
  public static AECSlabCustomGeometryBody cast(Teigha.Core.OdRxObject pObj) {
    global::System.IntPtr cPtr = CyneNix.AECSlabCustomGeometryBody_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECSlabCustomGeometryBody ret = null;
    // An active transaction gets the owning wrapper and the caller gets a non-owning one;
    // otherwise the caller's wrapper owns the native object.
    if(mt != null) {
      mt.AddObject(((AECSlabCustomGeometryBody)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabCustomGeometryBody), cPtr, true)));
      ret = ((AECSlabCustomGeometryBody)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabCustomGeometryBody), cPtr, false));
    }
    else
    {
        ret = ((AECSlabCustomGeometryBody)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabCustomGeometryBody), cPtr, true));
    }
    // Checked only after wrapping, so a native error is raised before ret reaches the caller.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The descriptor wrapper does not own the native class object.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSlabCustomGeometryBody_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base virtual, so a call through an AECSlabCustomGeometry reference still reports
  /// the body class.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSlabCustomGeometryBody_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned extension wrapper is non-owning and its type is chosen by
  /// odrxCreateObjectInternal.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    global::System.IntPtr cPtr = CyneNix.AECSlabCustomGeometryBody_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same transaction-based ownership split as cast.
  /// </summary>
  public static AECSlabCustomGeometryBody createObject() {
    global::System.IntPtr cPtr = CyneNix.AECSlabCustomGeometryBody_createObject();
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECSlabCustomGeometryBody ret = null;
    if(mt != null) {
      mt.AddObject(((AECSlabCustomGeometryBody)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabCustomGeometryBody), cPtr, true)));
      ret = ((AECSlabCustomGeometryBody)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabCustomGeometryBody), cPtr, false));
    }
    else
    {
        ret = ((AECSlabCustomGeometryBody)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabCustomGeometryBody), cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base virtual, so a call through an AECSlabCustomGeometry reference reaches the
  /// body-specific native type code.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSlabCustomGeometryBody_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base referenceModule instead of overriding it, so a base-typed reference calls the
  /// base native entry point.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECSlabCustomGeometryBody_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base reader; the native int is cast to OdResult unchecked.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSlabCustomGeometryBody_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSlabCustomGeometryBody_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call fills devDeviation directly through the out parameter. The returned Body
  /// wrapper is created with ownership true, so the caller must dispose it.
  /// </summary>
  public Teigha.FacetModeler.Body GetBody(out Teigha.FacetModeler.DeviationParams devDeviation) {
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECSlabCustomGeometryBody_GetBody__SWIG_0(swigCPtr, out devDeviation), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without deviation output; the returned Body also owns its native pointer.
  /// </summary>
  public Teigha.FacetModeler.Body GetBody() {
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECSlabCustomGeometryBody_GetBody__SWIG_1(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands the native pointer of bodyValue to the native setter; the ownership flag of the managed
  /// wrapper is not changed here.
  /// </summary>
  public void SetBody(Teigha.FacetModeler.Body bodyValue) {
    CyneNix.AECSlabCustomGeometryBody_SetBody(swigCPtr, Teigha.FacetModeler.Body.getCPtr(bodyValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Has the same static signature as the base version, so it hides that method rather than
  /// overriding it.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECSlabCustomGeometryBody_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
