/*
 * Wraps a native drawing entity with a location, a size and a facet body, and forwards filing,
 * drawing, grip and geometry queries to native code. The wrapper keeps its own handle for calls
 * specific to this class, and the base class gets an upcast handle. Dispose tears down this level
 * before the base. The factory methods check the current memory transaction to decide who owns a
 * new object. Returned geometry is either owned by the caller or held by a non-owning wrapper,
 * depending on the call.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.TD;
using Teigha.Core;
using Teigha.FacetModeler;

public class FaceModEntity : OdDbEntity {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public FaceModEntity(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.FaceModEntity_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(FaceModEntity obj) { 
    // The cast to object forces a reference comparison, bypassing any == operator defined in the
    // class hierarchy.
    return ((object)obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr; 
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The inherited ownership flag is cleared before the native delete, so it already reads
        // false when base.Dispose runs.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_FaceModEntity(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, even when this level's handle was already zero, so the base level also
      // gets to clear its own handle.
      base.Dispose(disposing);
    }
  }

  public static FaceModEntity cast(OdRxObject pObj) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.FaceModEntity_cast(OdRxObject.getCPtr(pObj));
    FaceModEntity obj = null;
    // With a transaction open, an owning wrapper is handed to the transaction and a separate
    // non-owning wrapper is returned, so the transaction releases the native object rather than
    // the caller. With no transaction, the returned wrapper owns it.
    if((object)mt != null) {
      mt.AddObject((FaceModEntity)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(FaceModEntity), ret, true));
      obj = (FaceModEntity)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(FaceModEntity), ret, false);
    }
    else {
      obj = (FaceModEntity)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(FaceModEntity), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override OdRxClass isA() {
    // The class descriptor is wrapped without ownership, so disposing it does not free the native
    // descriptor.
    OdRxClass ret = (OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.FaceModEntity_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.FaceModEntity_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static FaceModEntity createObject() {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.FaceModEntity_createObject();
    FaceModEntity obj = null;
    // Uses the same ownership split as cast: when a transaction is present, it holds the owning
    // wrapper and the caller gets a non-owning one.
    if((object)mt != null) {
      mt.AddObject((FaceModEntity)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(FaceModEntity), ret, true));
      obj = (FaceModEntity)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(FaceModEntity), ret, false);
    }
    else {
      obj = (FaceModEntity)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(FaceModEntity), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Each of the four filer overrides passes the filer's native handle straight through. The two
  /// read methods report an OdResult, and the two write methods return nothing.
  /// </summary>
  public override OdResult dwgInFields(OdDbDwgFiler pFiler) {
    int ret = CyneNix.FaceModEntity_dwgInFields(swigCPtr, OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dwgOutFields(OdDbDwgFiler pFiler) {
    CyneNix.FaceModEntity_dwgOutFields(swigCPtr, OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.FaceModEntity_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.FaceModEntity_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool subWorldDraw(OdGiWorldDraw pWd) {
    bool ret = CyneNix.FaceModEntity_subWorldDraw(swigCPtr, OdGiWorldDraw.getCPtr(pWd));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void subViewportDraw(OdGiViewportDraw pViewportDraw) {
    CyneNix.FaceModEntity_subViewportDraw(swigCPtr, OdGiViewportDraw.getCPtr(pViewportDraw));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setLocation(OdGePoint3d val) {
    CyneNix.FaceModEntity_setLocation(swigCPtr, OdGePoint3d.getCPtr(val));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGePoint3d getLocation() {
    // The returned point owns its native memory and frees it on Dispose or finalization. getSize,
    // mostLeft and mostRight follow the same rule.
    OdGePoint3d ret = new OdGePoint3d(CyneNix.FaceModEntity_getLocation(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setSize(OdGeVector3d val) {
    CyneNix.FaceModEntity_setSize(swigCPtr, OdGeVector3d.getCPtr(val));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGeVector3d getSize() {
    OdGeVector3d ret = new OdGeVector3d(CyneNix.FaceModEntity_getSize(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Body getBodyRef() {
    // The body wrapper is non-owning, so disposing it does not delete the native body. This
    // differs from the owned results of the static create methods below.
    Body ret = new Body(CyneNix.FaceModEntity_getBodyRef(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void regenerateBody() {
    CyneNix.FaceModEntity_regenerateBody(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdResult convertToSolid() {
    int ret = CyneNix.FaceModEntity_convertToSolid(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public OdGePoint3d mostLeft() {
    OdGePoint3d ret = new OdGePoint3d(CyneNix.FaceModEntity_mostLeft(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdGePoint3d mostRight() {
    OdGePoint3d ret = new OdGePoint3d(CyneNix.FaceModEntity_mostRight(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdResult subGetGripPoints(OdGePoint3dArray gripPoints) {
    int ret = CyneNix.FaceModEntity_subGetGripPoints(swigCPtr, OdGePoint3dArray.getCPtr(gripPoints));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public static Body createCylinderExtruded(OdGePoint2d center, double radius, OdGeVector3d vDir) {
    // The new body is owned by the returned wrapper and is freed when that wrapper is disposed or
    // finalized. The two profile factories below do the same.
    Body ret = new Body(CyneNix.FaceModEntity_createCylinderExtruded(OdGePoint2d.getCPtr(center), radius, OdGeVector3d.getCPtr(vDir)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Profile2D createCircleProfile(OdGePoint2d center, double radius) {
    Profile2D ret = new Profile2D(CyneNix.FaceModEntity_createCircleProfile(OdGePoint2d.getCPtr(center), radius), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Profile2D createQUALENIXLogo(OdGePoint2d center, double radius) {
    Profile2D ret = new Profile2D(CyneNix.FaceModEntity_createQUALENIXLogo(OdGePoint2d.getCPtr(center), radius), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.FaceModEntity_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vb_ methods give plain entry points to inherited members. Four of them call the base
  /// implementation directly, bypassing overrides. vb_gripStatus and vb_collisionType go through
  /// normal virtual dispatch.
  /// </summary>
  public void vb_gripStatus(GripStat status) {
    gripStatus(status);
  }

  public Visibility vb_visibility() {
    return base.visibility();
  }

  public string vb_material() {
    return base.material();
  }

  public virtual CollisionType vb_collisionType() {
    return collisionType();
  }

  public string vb_linetype() {
    return base.linetype();
  }

  public LineWeight vb_lineWeight() {
    return base.lineWeight();
  }

  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    // The cast to OdGiDrawable selects the drawableType member as declared on that type.
    return ((OdGiDrawable)this).drawableType();
  }

}

}
