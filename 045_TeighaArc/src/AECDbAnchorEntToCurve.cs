/*
 * Wraps a native anchor object that ties an entity to a curve. Each method forwards to a native
 * CyneNix entry point through the stored handle, then rethrows any pending native exception on the
 * managed side. Factory and cast methods decide who owns the native object. When a memory
 * transaction is active, the transaction holds the owning wrapper and the caller gets a non-owning
 * one. Otherwise the caller's wrapper owns it. The getters and setters cover rotation, per-axis
 * flips, per-axis parameter objects and offset queries.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public partial class AECDbAnchorEntToCurve : AECDbAnchorToRef {
  /// <summary>
  /// Handle to this class's own view of the native object. The base class was given the upcast
  /// pointer instead, so the two handles can differ. Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  /// <summary>
  /// Takes a raw native pointer plus an ownership flag. The upcast pointer goes to the base
  /// constructor and the original pointer is kept here, so calls specific to this class get the
  /// pointer they expect.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorEntToCurve(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorEntToCurve_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null object maps to a zero handle, so native calls receive a null pointer instead of this
  /// throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorEntToCurve obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only when this wrapper owns it. The ownership flag is cleared first,
  /// so a second Dispose cannot delete twice. The handle is zeroed in either case, and the base
  /// Dispose still runs afterwards.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorEntToCurve(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to cast pObj to this type and wraps the returned pointer. Whether the
  /// result owns the native object depends on the active memory transaction.
  /// </summary>
  public static AECDbAnchorEntToCurve cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbAnchorEntToCurve_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbAnchorEntToCurve retObject = null;
      // With a transaction active, two wrappers share one pointer. The owning one is registered
      // with the transaction, so deletion follows the transaction's lifetime. The one returned
      // does not own it, so disposing it leaves the native object alive.
      if(mt != null)
      {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToCurve), ret, true) as AECDbAnchorEntToCurve);
        retObject = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToCurve), ret, false) as AECDbAnchorEntToCurve;
      }
      else
      {
        retObject = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToCurve), ret, true) as AECDbAnchorEntToCurve;
      }
 // Checked only after the wrappers are built, so a native error raised during the cast surfaces
 // here as a managed exception.
 if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObject;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership, so disposing the returned object never
  /// deletes the native descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToCurve_desc(), false) as Teigha.Core.OdRxClass;    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToCurve_isA(swigCPtr), false) as Teigha.Core.OdRxClass;    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without ownership and without naming a target type.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorEntToCurve_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership rule as cast: the transaction owns the object when one is active, otherwise the
  /// returned wrapper does.
  /// </summary>
  public static AECDbAnchorEntToCurve createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbAnchorEntToCurve_createObject();
      AECDbAnchorEntToCurve retObject = null;
      if(mt != null)
      {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToCurve), ret, true) as AECDbAnchorEntToCurve);
        retObject = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToCurve), ret, false) as AECDbAnchorEntToCurve;
      }
      else
      {
        retObject = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToCurve), ret, true) as AECDbAnchorEntToCurve;
      }
 if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObject;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorEntToCurve_GetAECType(swigCPtr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAnchorEntToCurve_referenceModule(swigCPtr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status comes back as an int and is cast straight to OdResult, with no range check.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbAnchorEntToCurve_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorEntToCurve_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The rotation and flip accessors pass values straight through, with no managed validation or
  /// unit conversion.
  /// </summary>
  public double GetXRotation() {
    double ret = CyneNix.AECDbAnchorEntToCurve_GetXRotation(swigCPtr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetXRotation(double dRotation) {
    CyneNix.AECDbAnchorEntToCurve_SetXRotation(swigCPtr, dRotation);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetZRotation() {
    double ret = CyneNix.AECDbAnchorEntToCurve_GetZRotation(swigCPtr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetZRotation(double dRotation) {
    CyneNix.AECDbAnchorEntToCurve_SetZRotation(swigCPtr, dRotation);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsFlippedX() {
    bool ret = CyneNix.AECDbAnchorEntToCurve_IsFlippedX(swigCPtr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsFlippedX(bool bFlipped) {
    CyneNix.AECDbAnchorEntToCurve_SetIsFlippedX(swigCPtr, bFlipped);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsFlippedY() {
    bool ret = CyneNix.AECDbAnchorEntToCurve_IsFlippedY(swigCPtr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsFlippedY(bool bFlipped) {
    CyneNix.AECDbAnchorEntToCurve_SetIsFlippedY(swigCPtr, bFlipped);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsFlippedZ() {
    bool ret = CyneNix.AECDbAnchorEntToCurve_IsFlippedZ(swigCPtr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsFlippedZ(bool bFlipped) {
    CyneNix.AECDbAnchorEntToCurve_SetIsFlippedZ(swigCPtr, bFlipped);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the same transaction ownership split as createObject, but builds the wrappers with
  /// odrxCreateObjectInternal and an as cast. If the native object is not an AECAnchorToCurveX, the
  /// result is null. GetYParams and GetZParams follow the same pattern.
  /// </summary>
  public AECAnchorToCurveX GetXParams() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbAnchorEntToCurve_GetXParams(swigCPtr);
      AECAnchorToCurveX retObject = null;
      if(mt != null)
      {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECAnchorToCurveX);
        retObject = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECAnchorToCurveX;
      }
      else
      {
        retObject = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECAnchorToCurveX;
      }
 if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObject;
  }

  public AECAnchorToCurveY GetYParams() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbAnchorEntToCurve_GetYParams(swigCPtr);
      AECAnchorToCurveY retObject = null;
      if(mt != null)
      {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECAnchorToCurveY);
        retObject = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECAnchorToCurveY;
      }
      else
      {
        retObject = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECAnchorToCurveY;
      }
 if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObject;
  }

  public AECAnchorToCurveZ GetZParams() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbAnchorEntToCurve_GetZParams(swigCPtr);
      AECAnchorToCurveZ retObject = null;
      if(mt != null)
      {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECAnchorToCurveZ);
        retObject = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECAnchorToCurveZ;
      }
      else
      {
        retObject = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECAnchorToCurveZ;
      }
 if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObject;
  }

  /// <summary>
  /// Returns nothing, so any result reaches the caller only through the vector objects passed in.
  /// Both must be live wrappers, because their native pointers are what gets sent.
  /// </summary>
  public void GetInsertionOffset(Teigha.Core.OdGeVector3d vCurveDimension, Teigha.Core.OdGeVector3d vOffset) {
    CyneNix.AECDbAnchorEntToCurve_GetInsertionOffset(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vCurveDimension), Teigha.Core.OdGeVector3d.getCPtr(vOffset));    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetOriginInsertionOffset(Teigha.Core.OdGeVector3d vCurveDimension, Teigha.Core.OdGeVector3d vObjectDimension, double dRadius, Teigha.Core.OdGeVector3d vOffset) {
    CyneNix.AECDbAnchorEntToCurve_GetOriginInsertionOffset(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vCurveDimension), Teigha.Core.OdGeVector3d.getCPtr(vObjectDimension), dRadius, Teigha.Core.OdGeVector3d.getCPtr(vOffset));    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The computed value comes back through the out parameter, which the native call assigns.
  /// </summary>
  public void GetCenterOffset(double dObjectDimension, out double dOffset) {
    CyneNix.AECDbAnchorEntToCurve_GetCenterOffset(swigCPtr, dObjectDimension, out dOffset);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int status from the native side is cast to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult Reposition(bool bUpdateAnchor) {
    int ret = CyneNix.AECDbAnchorEntToCurve_Reposition(swigCPtr, bUpdateAnchor);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Static and works on a raw pointer, so it can be used before any wrapper of this type exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbAnchorEntToCurve_getRealClassName(ptr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType and adds no logic of its own.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
