/*
 * Wraps a native AECImpWallArc object for managed code: each instance holds a pointer to it, and
 * every method forwards through swigCPtr to a matching CyneNix entry point, then rethrows any
 * exception the native call left pending. Instances come from createObject or cast, which wrap the
 * returned pointer and, when a memory transaction is current, register a second wrapper with it.
 * Radius, delta angle, clockwise flag, length, center, extents and scaling are read or changed on
 * the native object, and the dwg and dxf methods pass a filer by its native pointer.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

public class AECImpWallArc : AECImpWall {
  /// <summary>
  /// Pointer typed as this class, used for every call in this file; the base class holds the upcast
  /// pointer instead. Holding it in a HandleRef keeps this wrapper reachable while a native call
  /// that uses it runs.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The pointer is converted with AECImpWallArc_SWIGUpcast before it reaches the base constructor,
  /// while the unconverted pointer is kept in swigCPtr; cMemoryOwn goes to the base unchanged.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECImpWallArc(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpWallArc_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpWallArc obj) {
    // A null wrapper maps to a zero handle, so passing null into a native call hands it a null
    // pointer rather than throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Adds nothing to the base class, and this class declares no finalizer, so releasing the native
  /// object is left to the base class and the ownership flag it received in the constructor.
  /// </summary>
  public override void Dispose()
  {
      base.Dispose();
  }

  public static AECImpWallArc cast(OdRxObject pObj) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpWallArc_cast(OdRxObject.getCPtr(pObj));
    AECImpWallArc obj = null;
    // With a current transaction, two wrappers share the returned pointer: the one built with true
    // goes to the transaction through AddObject, and the caller gets one built with false. Without
    // a transaction, the caller's wrapper is built with true, so exactly one wrapper gets true
    // either way.
    if (mtr != null)
    {
      mtr.AddObject((AECImpWallArc)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpWallArc)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      obj = (AECImpWallArc)Helpers.odrxCreateObjectInternal(ret, true);
    // This check runs only after the wrappers exist and after any AddObject, so a pending native
    // exception is thrown while the transaction already holds its wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static OdRxClass desc() {
    // desc, isA and queryX wrap their results with false and never pass them to a transaction.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpWallArc_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the static desc, this asks the native object behind swigCPtr for its runtime class.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpWallArc_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECImpWallArc_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpWallArc createObject() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpWallArc_createObject();
    AECImpWallArc obj = null;
    if (mtr != null)
    {
      mtr.AddObject((AECImpWallArc)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpWallArc)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      obj = (AECImpWallArc)Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpWallArc_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpWallArc_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native int status is cast to OdResult without a range check, so values the enum does not
    // name pass through unchanged.
    int ret = CyneNix.AECImpWallArc_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpWallArc_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpWallArc_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpWallArc_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override double GetArcRadius() {
    double ret = CyneNix.AECImpWallArc_GetArcRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetArcRadius(double dRadius) {
    CyneNix.AECImpWallArc_SetArcRadius(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override double GetDeltaAngle() {
    double ret = CyneNix.AECImpWallArc_GetDeltaAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetDeltaAngle(double dAngle) {
    CyneNix.AECImpWallArc_SetDeltaAngle(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool IsClockwise() {
    bool ret = CyneNix.AECImpWallArc_IsClockwise(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetIsClockwise(bool bDirection) {
    CyneNix.AECImpWallArc_SetIsClockwise(swigCPtr, bDirection);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override double GetLength() {
    double ret = CyneNix.AECImpWallArc_GetLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdResult GetAnchorExtents(OdGeExtents3d extResult) {
    // extResult is passed by its own native pointer, so the native call works on the caller's
    // object and not on a copy. The status comes back as OdResult.
    int ret = CyneNix.AECImpWallArc_GetAnchorExtents(swigCPtr, OdGeExtents3d.getCPtr(extResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdGePoint2d GetArcCenter() {
    // The returned point is wrapped directly with true and bypasses the memory transaction that
    // createObject and cast use.
    OdGePoint2d ret = new OdGePoint2d(CyneNix.AECImpWallArc_GetArcCenter(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdResult ScaleTo(OdGeScale3d sScale) {
    int ret = CyneNix.AECImpWallArc_ScaleTo(swigCPtr, OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

}

}
