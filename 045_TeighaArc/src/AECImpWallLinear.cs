/*
 * Wraps a native AECImpWallLinear object for managed code in the same way as the arc wall wrapper.
 * Each method forwards through swigCPtr to a CyneNix entry point and then rethrows any exception
 * the native call left pending. createObject and cast wrap a returned pointer and hand a second
 * wrapper to the current memory transaction when there is one. Length is the only geometry value
 * it can both read and set; extents, scaling, type code and dwg and dxf field input and output go
 * straight to the native object.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

public class AECImpWallLinear : AECImpWall {
  /// <summary>
  /// Pointer typed as this class for the calls below; the base class was given the upcast pointer.
  /// The HandleRef keeps this wrapper alive for the duration of each native call.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base constructor receives the pointer after AECImpWallLinear_SWIGUpcast, while swigCPtr
  /// keeps the original for calls typed to this class.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECImpWallLinear(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpWallLinear_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpWallLinear obj) {
    // Null becomes a zero handle, which native calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Only defers to the base class, which decides from its ownership flag whether the native object
  /// is released.
  /// </summary>
  public override void Dispose()
  {
      base.Dispose();
  }

  public static AECImpWallLinear cast(OdRxObject pObj) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpWallLinear_cast(OdRxObject.getCPtr(pObj));
    AECImpWallLinear obj = null;
    // When a transaction is current, the wrapper built with true is registered through AddObject
    // and the caller receives a second wrapper, built with false, over the same pointer. Otherwise
    // the caller's wrapper is the one built with true.
    if (mtr != null)
    {
      mtr.AddObject((AECImpWallLinear)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpWallLinear)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      obj = (AECImpWallLinear)Helpers.odrxCreateObjectInternal(ret, true);
    // This check follows wrapper creation and AddObject, so on a pending native exception the
    // transaction has already taken its wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static OdRxClass desc() {
    // Descriptor and queryX results are wrapped with false and are not registered with any
    // transaction.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpWallLinear_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpWallLinear_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECImpWallLinear_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpWallLinear createObject() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpWallLinear_createObject();
    AECImpWallLinear obj = null;
    if (mtr != null)
    {
      mtr.AddObject((AECImpWallLinear)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpWallLinear)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      obj = (AECImpWallLinear)Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpWallLinear_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpWallLinear_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to OdResult unchecked, and it applies to the read of dwg fields.
  /// </summary>
  public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpWallLinear_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpWallLinear_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpWallLinear_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpWallLinear_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override double GetLength() {
    double ret = CyneNix.AECImpWallLinear_GetLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value reaches the native object unchanged, with no range check on the managed side, so
  /// zero or negative lengths are left to the native code.
  /// </summary>
  public override void SetLength(double dLength) {
    CyneNix.AECImpWallLinear_SetLength(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult GetAnchorExtents(OdGeExtents3d extResult) {
    // extResult goes in by its native pointer, so the native call acts on the caller's object
    // itself; the status is returned as OdResult.
    int ret = CyneNix.AECImpWallLinear_GetAnchorExtents(swigCPtr, OdGeExtents3d.getCPtr(extResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult ScaleTo(OdGeScale3d sScale) {
    // sScale is passed by its native pointer, and the native status comes back cast to OdResult.
    int ret = CyneNix.AECImpWallLinear_ScaleTo(swigCPtr, OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

}

}
