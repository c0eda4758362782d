/*
 * Wraps the native opening base object: width, height and rise, wall anchoring, shape and profile
 * queries, and depth queries. Each method passes the wrapper's native handle to a CyneNix entry
 * point and rethrows any pending native exception afterward. The class sits between AECDbGeo and
 * AECDbOpening. Its constructor hands an upcast pointer to AECDbGeo while keeping its own handle,
 * and Dispose deletes the native object only when the wrapper owns it before passing disposal up.
 * GetShapeType, GetProfileDefinition and GetAECProfile are virtual, and AECDbOpening overrides the
 * first two.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbOpeningBase : AECDbGeo {
  /// <summary>
  /// Handle to the native object at this level, zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  
  /// <summary>
  /// The AECDbGeo base receives the pointer converted by AECDbOpeningBase_SWIGUpcast, while this
  /// class keeps cPtr as given.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbOpeningBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbOpeningBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  
  /// <summary>
  /// A null wrapper maps to a zero handle.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbOpeningBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  
  /// <summary>
  /// swigCMemOwn is cleared before the delete, so repeated Dispose calls delete the native object
  /// at most once. base.Dispose always runs afterward.
  /// </summary>
  protected override void Dispose(bool disposing) {
  lock(this) {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        swigCMemOwn = false;
        CyneNix.delete_AECDbOpeningBase(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    base.Dispose(disposing);
  }
}

  /// <summary>
  /// With a current transaction, an owning wrapper goes to the transaction and a non-owning one is
  /// returned. Otherwise the returned wrapper owns the native object.
  /// </summary>
  public new static AECDbOpeningBase cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbOpeningBase_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbOpeningBase ret = null;
    if(mtr!=null){mtr.AddObject(((AECDbOpeningBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningBase), cPtr, true)));ret =((AECDbOpeningBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningBase), cPtr, false));}
    else
    {ret =((AECDbOpeningBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningBase), cPtr, true));}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned wrapper does not own the descriptor.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbOpeningBase_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbOpeningBase_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbOpeningBase_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast, applied to a newly created native object.
  /// </summary>
  public new static AECDbOpeningBase createObject() {
    Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbOpeningBase_createObject();
    AECDbOpeningBase ret = null;
    if(mtr!=null){mtr.AddObject(((AECDbOpeningBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningBase), cPtr, true)));ret =((AECDbOpeningBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningBase), cPtr, false));}
    else
    {ret =((AECDbOpeningBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningBase), cPtr, true));}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbOpeningBase_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbOpeningBase_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbOpeningBase_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbOpeningBase_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// GetWidth, GetHeight and GetRise read stored values directly from the native object, each
  /// paired with a setter below.
  /// </summary>
  public double GetWidth() {
    double ret = CyneNix.AECDbOpeningBase_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetHeight() {
    double ret = CyneNix.AECDbOpeningBase_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetRise() {
    double ret = CyneNix.AECDbOpeningBase_GetRise(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value goes to the native side unchecked, so any range rules, such as for zero or negative
  /// widths, are enforced there if anywhere.
  /// </summary>
  public void SetWidth(double dWidth) {
    CyneNix.AECDbOpeningBase_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetHeight(double dHeight) {
    CyneNix.AECDbOpeningBase_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetRise(double dRise) {
    CyneNix.AECDbOpeningBase_SetRise(swigCPtr, dRise);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wall is identified by object id and passed by its native handle.
  /// </summary>
  public void AttachWallAnchor(Teigha.TD.OdDbObjectId idWall) {
    CyneNix.AECDbOpeningBase_AttachWallAnchor(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idWall));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Shape GetShapeType() {
    Shape ret = (Shape)CyneNix.AECDbOpeningBase_GetShapeType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With a current transaction, the owning id wrapper is kept by the transaction and the caller
  /// gets a non-owning wrapper on the same pointer.
  /// </summary>
  public virtual Teigha.TD.OdDbObjectId GetProfileDefinition() {
    Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbOpeningBase_GetProfileDefinition(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if(mtr!=null){mtr.AddObject(ret=new Teigha.TD.OdDbObjectId(cPtr, true));ret =new Teigha.TD.OdDbObjectId(cPtr, false);}
    else
    {ret =new Teigha.TD.OdDbObjectId(cPtr, true);}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rProfile is a caller-supplied profile passed by handle for the native side to fill, and the
  /// bool is the native call's result.
  /// </summary>
  public virtual bool GetAECProfile(Teigha.FacetModeler.Profile2D rProfile) {
    bool ret = CyneNix.AECDbOpeningBase_GetAECProfile(swigCPtr, Teigha.FacetModeler.Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The out parameter comes first and the cut-plane value second. dResult is written by the native
  /// call and the bool is its result.
  /// </summary>
  public bool GetParentDepth(out double dResult, double dCutPlane) {
    bool ret = CyneNix.AECDbOpeningBase_GetParentDepth(swigCPtr, out dResult, dCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetTrueFrameDepth() {
    double ret = CyneNix.AECDbOpeningBase_GetTrueFrameDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each vb_ member forwards to the inherited member of the same name without the prefix.
  /// </summary>
  public void vb_gripStatus(Teigha.Core.GripStat status) {
      gripStatus(status);
    }

    public Teigha.TD.Visibility vb_visibility() { return visibility(); }

    public string vb_material() { return material(); }

    public virtual Teigha.TD.CollisionType vb_collisionType() { return collisionType(); }

    public string vb_linetype() { return linetype(); }

    public Teigha.Core.LineWeight vb_lineWeight() { return lineWeight(); }

    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
  /// <summary>
  /// Static, and takes a raw native pointer rather than a wrapper instance.
  /// </summary>
  static protected string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbOpeningBase_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
