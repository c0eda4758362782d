/*
 * Exposes a native curtain wall layout to .NET. Construction, casting, runtime class queries, DWG
 * and DXF filing, top and bottom cut lines, width, height, rise and the base curve all go through
 * CyneNix calls on the stored handle. Methods that return a fresh wrapper (cast, createObject, and
 * the cut line getters and creators) first look for a current MemoryTransaction; when one exists,
 * they register a second wrapper for the same pointer with it. Dispose and the finalizer share one
 * path, guarded by locker, that deletes the native object at most once per wrapper.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

/// <summary>
/// Managed wrapper around a native curtain wall layout. Each member forwards to CyneNix
/// and then rethrows any exception the native side left pending. Without that check the error would
/// surface on some later, unrelated call.
/// </summary>
public class AECImpCurtainWallLayout : AECImpGridAssembly {
  /// <summary>
  /// Holds this class's own native pointer, which differs from the upcast pointer given to the
  /// base. Dispose resets it to a zero handle, and after that getCPtr hands out the zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock so that an explicit Dispose and the finalizer cannot both pass the ownership
  /// test and delete the native object twice.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpCurtainWallLayout(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpCurtainWallLayout_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpCurtainWallLayout obj) {
    // A null wrapper maps to a zero handle, so callers can pass null into a native call without a
    // NullReferenceException being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose. The GC.SuppressFinalize inside Dispose stops a second run after
  /// an explicit Dispose.
  /// </summary>
  ~AECImpCurtainWallLayout() {Dispose();}

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Tested again inside the lock because another thread may have released the object
          // between the outer test and acquiring locker.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
          {
            // Cleared before the delete call so that any later Dispose on this wrapper sees no
            // ownership and skips the delete.
            swigCMemOwn = false;
            CyneNix.delete_AECImpCurtainWallLayout(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes every later Dispose skip this whole block. Wrappers that never
      // owned the object also reach this line, without deleting anything.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Runs on every call, even when the handle was already zero, so the base class always gets its
    // own Dispose.
    base.Dispose();
  }

    public static AECImpCurtainWallLayout cast(OdRxObject pObj) {
    // This is null when no transaction is open, and that decides whether one or two wrappers are
    // built below.
    MemoryTransaction mem = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpCurtainWallLayout_cast(OdRxObject.getCPtr(pObj));
    AECImpCurtainWallLayout ret = null;
    if(mem != null) {
      // With an open transaction, a wrapper created with true goes to mem.AddObject and a separate
      // one created with false is returned. Both wrappers refer to the same cPtr.
      mem.AddObject((AECImpCurtainWallLayout)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpCurtainWallLayout)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      // Without a transaction, the caller's single wrapper is created with true. Dispose deletes
      // the native object only while swigCMemOwn is true.
      ret = (AECImpCurtainWallLayout)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Checked after wrapping, so when the native side reports an error the wrappers already exist
    // at the moment the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    public static OdRxClass desc() {
    // desc, isA and queryX pass false and never register with a transaction, unlike cast and
    // createObject.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpCurtainWallLayout_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

    public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpCurtainWallLayout_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

    public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECImpCurtainWallLayout_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

    /// <summary>
    /// Uses the same transaction handling as cast, but the pointer comes from a newly created
    /// native object instead of a conversion.
    /// </summary>
    public static AECImpCurtainWallLayout createObject() {
    MemoryTransaction mem = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpCurtainWallLayout_createObject();
    AECImpCurtainWallLayout ret = null;
    if(mem != null) {
      mem.AddObject((AECImpCurtainWallLayout)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpCurtainWallLayout)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpCurtainWallLayout)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpCurtainWallLayout_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    public void referenceModule() {
    CyneNix.AECImpCurtainWallLayout_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// The native result arrives as an int and is cast to OdResult with no range check. A value
    /// outside the enum therefore passes through as a raw number.
    /// </summary>
    public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpCurtainWallLayout_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

    public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpCurtainWallLayout_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpCurtainWallLayout_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

    public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpCurtainWallLayout_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// Follows the transaction pattern of cast. The same pattern repeats in GetBottomCutLine,
    /// CreateTopCutLine and CreateBottomCutLine.
    /// </summary>
    public AECWallCutLine GetTopCutLine() {
    MemoryTransaction mem = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpCurtainWallLayout_GetTopCutLine(swigCPtr);
    AECWallCutLine ret = null;
    if(mem != null) {
      mem.AddObject((AECWallCutLine)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECWallCutLine)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECWallCutLine)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    public AECWallCutLine GetBottomCutLine() {
    MemoryTransaction mem = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpCurtainWallLayout_GetBottomCutLine(swigCPtr);
    AECWallCutLine ret = null;
    if(mem != null) {
      mem.AddObject((AECWallCutLine)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECWallCutLine)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECWallCutLine)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    public AECWallCutLine CreateTopCutLine() {
    MemoryTransaction mem = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpCurtainWallLayout_CreateTopCutLine(swigCPtr);
    AECWallCutLine ret = null;
    if(mem != null) {
      mem.AddObject((AECWallCutLine)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECWallCutLine)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECWallCutLine)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// Returns nothing, so a native failure can show only through the pending exception check that
    /// follows.
    /// </summary>
    public void RemoveTopCutLine() {
    CyneNix.AECImpCurtainWallLayout_RemoveTopCutLine(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    public AECWallCutLine CreateBottomCutLine() {
    MemoryTransaction mem = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpCurtainWallLayout_CreateBottomCutLine(swigCPtr);
    AECWallCutLine ret = null;
    if(mem != null) {
      mem.AddObject((AECWallCutLine)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECWallCutLine)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECWallCutLine)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    public void RemoveBottomCutLine() {
    CyneNix.AECImpCurtainWallLayout_RemoveBottomCutLine(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    public override double GetWidth() {
    double ret = CyneNix.AECImpCurtainWallLayout_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// The value goes to native code unchanged, with no range check on the managed side; SetHeight
    /// behaves the same way.
    /// </summary>
    public override void SetWidth(double dWidth) {
    CyneNix.AECImpCurtainWallLayout_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    public override double GetHeight() {
    double ret = CyneNix.AECImpCurtainWallLayout_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    public override void SetHeight(double dHeight) {
    CyneNix.AECImpCurtainWallLayout_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    public override double GetRise() {
    double ret = CyneNix.AECImpCurtainWallLayout_GetRise(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    public bool IsSimpleCurve() {
    bool ret = CyneNix.AECImpCurtainWallLayout_IsSimpleCurve(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    public OdDbObjectId GetReferencedCurve() {
    // The returned native pointer is wrapped with true as the second OdDbObjectId constructor
    // argument, unlike the false used for class descriptors above.
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECImpCurtainWallLayout_GetReferencedCurve(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    public void SetReferencedCurve(OdDbObjectId idCurve) {
    CyneNix.AECImpCurtainWallLayout_SetReferencedCurve(swigCPtr, OdDbObjectId.getCPtr(idCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// The bulge overload and the two-point overload call separate native entries, __SWIG_0 and
    /// __SWIG_1. The two-point entry receives no bulge value at all.
    /// </summary>
    public void SetSimpleCurve(OdGePoint2d ptStart, OdGePoint2d ptEnd, double dBulge) {
    CyneNix.AECImpCurtainWallLayout_SetSimpleCurve__SWIG_0(swigCPtr, OdGePoint2d.getCPtr(ptStart), OdGePoint2d.getCPtr(ptEnd), dBulge);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    public void SetSimpleCurve(OdGePoint2d ptStart, OdGePoint2d ptEnd) {
    CyneNix.AECImpCurtainWallLayout_SetSimpleCurve__SWIG_1(swigCPtr, OdGePoint2d.getCPtr(ptStart), OdGePoint2d.getCPtr(ptEnd));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// ptStart and ptEnd are passed by their native pointers, while dBulge is an out parameter
    /// assigned from the native call.
    /// </summary>
    public void GetCurveParams(OdGePoint2d ptStart, OdGePoint2d ptEnd, out double dBulge) {
    CyneNix.AECImpCurtainWallLayout_GetCurveParams(swigCPtr, OdGePoint2d.getCPtr(ptStart), OdGePoint2d.getCPtr(ptEnd), out dBulge);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    public override double GetBaseCurveRadius() {
    double ret = CyneNix.AECImpCurtainWallLayout_GetBaseCurveRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// The scale is passed by its native pointer, and the int result is cast to OdResult unchecked,
    /// as in dwgInFieldsEx.
    /// </summary>
    public override OdResult ScaleTo(OdGeScale3d sScale) {
    int ret = CyneNix.AECImpCurtainWallLayout_ScaleTo(swigCPtr, OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

    public override void SubClose() {
    CyneNix.AECImpCurtainWallLayout_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
