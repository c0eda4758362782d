/*
 * Wraps a native curtain wall unit. It follows the same rules as the layout style wrapper for the
 * native handle, disposal, exceptions and MemoryTransaction ownership: calls go through swigCPtr,
 * errors recorded natively are rethrown afterwards, and each returned object is owned either by
 * the current transaction or by the caller. Beyond the common runtime-class members, it sets the
 * unit from two 2D points and creates a unit from a block id and a style id. The vb_ members
 * expose inherited accessors directly.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
public class AECDbCurtainWallUnit : AECDbGridAssembly {
  /// <summary>
  /// Native handle typed as this class; the base holds the upcast handle passed through its
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbCurtainWallUnit(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbCurtainWallUnit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbCurtainWallUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only once: the ownership flag is cleared before
  /// delete_AECDbCurtainWallUnit and the handle is zeroed, so a second call only reaches
  /// base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this)
    {
      if(swigCPtr.Handle != IntPtr.Zero)
      {
        if(swigCMemOwn)
        {
          swigCMemOwn = false;
          CyneNix.delete_AECDbCurtainWallUnit(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction current, the transaction receives the owning wrapper and the caller gets a
  /// non-owning one over the same smartPtr; otherwise the caller's wrapper owns it.
  /// </summary>
  public static AECDbCurtainWallUnit cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallUnit_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbCurtainWallUnit retVal;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnit), smartPtr, true) as AECDbCurtainWallUnit);
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnit), smartPtr, false) as AECDbCurtainWallUnit;
    }else
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnit), smartPtr, true) as AECDbCurtainWallUnit;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbCurtainWallUnit_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbCurtainWallUnit_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbCurtainWallUnit_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbCurtainWallUnit createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallUnit_createObject();
    AECDbCurtainWallUnit retVal;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnit), smartPtr, true) as AECDbCurtainWallUnit);
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnit), smartPtr, false) as AECDbCurtainWallUnit;
    }else
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnit), smartPtr, true) as AECDbCurtainWallUnit;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbCurtainWallUnit_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbCurtainWallUnit_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast directly to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbCurtainWallUnit_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbCurtainWallUnit_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both points are passed by handle. Any native failure is raised through the pending exception
  /// check after the call.
  /// </summary>
  public void Set(Teigha.Core.OdGePoint2d ptStart, Teigha.Core.OdGePoint2d ptEnd) {
    CyneNix.AECDbCurtainWallUnit_Set(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart), Teigha.Core.OdGePoint2d.getCPtr(ptEnd));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a unit from a block id and a style id and returns the unit wrapper itself under the
  /// transaction ownership rule. This differs from the style's CreateAECObject, which returns an
  /// id.
  /// </summary>
  public static AECDbCurtainWallUnit CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idCurtainWallUnitStyle) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallUnit_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idCurtainWallUnitStyle));
    AECDbCurtainWallUnit retVal;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnit), smartPtr, true) as AECDbCurtainWallUnit);
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnit), smartPtr, false) as AECDbCurtainWallUnit;
    }else
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnit), smartPtr, true) as AECDbCurtainWallUnit;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Takes a raw pointer, so it needs no wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbCurtainWallUnit_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls through this, so an override of gripStatus in a derived class runs.
  /// </summary>
  public void vb_gripStatus(Teigha.Core.GripStat status) {
    this.gripStatus(status);
  }

  /// <summary>
  /// Calling base binds to the inherited implementation, so an override of visibility in a class
  /// derived from this one is bypassed; vb_material, vb_linetype and vb_lineWeight below behave the
  /// same way.
  /// </summary>
  public Teigha.TD.Visibility vb_visibility() {
    return base.visibility();
  }

  public string vb_material() {
    return base.material();
  }

  /// <summary>
  /// Unlike the base-calling members, vb_collisionType and vb_drawableType dispatch through this,
  /// so overrides are honored.
  /// </summary>
  public virtual Teigha.TD.CollisionType vb_collisionType() {
    return this.collisionType();
  }

  public string vb_linetype() {
    return base.linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() {
    return base.lineWeight();
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return this.drawableType();
  }
}
}
