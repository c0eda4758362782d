/*
 * Wraps a native opening-geometry object behind a managed handle. Each public method passes
 * swigCPtr to a matching CyneNix entry point and then rethrows any exception the native side left
 * pending. Instances come from createObject or cast. When a memory-manager transaction is active,
 * these register an owning wrapper with it and hand the caller a non-owning one; otherwise the
 * caller's wrapper owns the native object. Dispose deletes the native object at most once, under a
 * lock, and then chains to the base class so the upcast pointer held there is released too.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECImpOpeningBase : AECImpGeo {
  /// <summary>
  /// Native pointer typed for this class; the base constructor gets the upcast form, so Dispose
  /// clears this one first and then calls base.Dispose for the other.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that keeps an explicit Dispose and the finalizer from both reaching the
  /// native delete.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// cPtr goes through the CyneNix upcast before reaching the base constructor; cMemoryOwn decides
  /// whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpOpeningBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpOpeningBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECImpOpeningBase obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpOpeningBase() {
    // The finalizer reuses Dispose, which does nothing further once the handle has been zeroed.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // The second test under the lock covers a race: another thread may have deleted the
          // object between the outer checks and taking the lock. Clearing swigCMemOwn before the
          // delete keeps a repeated call from deleting twice.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpOpeningBase(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // A zero handle makes later Dispose calls skip all native work.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECImpOpeningBase cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is read before the native call so the ownership branch below sees the state
    // at call time.
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpOpeningBase_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpOpeningBase retObject = null;

    // With a transaction, two wrappers share one pointer: the one given to the transaction owns it
    // (true) and the returned one does not (false). Without a transaction, the returned wrapper
    // owns it and the caller must dispose it.
    if(trans != null) {
      trans.AddObject((AECImpOpeningBase)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECImpOpeningBase)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      retObject = (AECImpOpeningBase)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);

    // Native errors are recorded instead of thrown across the boundary; this rethrows them only
    // after the wrappers above exist, so a registered wrapper may already be in the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped as non-owning, so disposing it never deletes the native
    // descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpOpeningBase_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpOpeningBase_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // queryX returns a non-owning wrapper of whatever native object matches protocolClass.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpOpeningBase_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpOpeningBase createObject() {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Ownership follows the same transaction rule as cast.
    IntPtr ret = CyneNix.AECImpOpeningBase_createObject();
    AECImpOpeningBase retObject = null;

    if(trans != null) {
      trans.AddObject((AECImpOpeningBase)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECImpOpeningBase)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      retObject = (AECImpOpeningBase)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpOpeningBase_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpOpeningBase_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult without any range check.
    int ret = CyneNix.AECImpOpeningBase_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpOpeningBase_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpOpeningBase_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpOpeningBase_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetWidth() {
    double ret = CyneNix.AECImpOpeningBase_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetHeight() {
    double ret = CyneNix.AECImpOpeningBase_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetRise() {
    double ret = CyneNix.AECImpOpeningBase_GetRise(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters forward the double unchanged; no managed-side validation of sign or range.
  /// </summary>
  public void SetWidth(double dWidth) {
    CyneNix.AECImpOpeningBase_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetHeight(double dHeight) {
    CyneNix.AECImpOpeningBase_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetRise(double dRise) {
    CyneNix.AECImpOpeningBase_SetRise(swigCPtr, dRise);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it needs no instance. The Shape value is passed as its underlying int along with
  /// width, height, rise and the deviation settings; the native bool is returned as is.
  /// </summary>
  public static bool GetAECProfileUsingParams(double dWidth, double dHeight, double dRise, Shape eShape, AECGeProfile pProfile, Profile2D rProfile, DeviationParams devDeviation) {
    bool ret = CyneNix.AECImpOpeningBase_GetAECProfileUsingParams__SWIG_0(dWidth, dHeight, dRise, (int)eShape, AECGeProfile.getCPtr(pProfile), Profile2D.getCPtr(rProfile), DeviationParams.getCPtr(devDeviation));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same call without devDeviation, left to the native overload's own handling.
  /// </summary>
  public static bool GetAECProfileUsingParams(double dWidth, double dHeight, double dRise, Shape eShape, AECGeProfile pProfile, Profile2D rProfile) {
    bool ret = CyneNix.AECImpOpeningBase_GetAECProfileUsingParams__SWIG_1(dWidth, dHeight, dRise, (int)eShape, AECGeProfile.getCPtr(pProfile), Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three overloads drop trailing arguments (dCutPlane, then bUseCutplane); each writes dResult
  /// through the native out parameter and returns the native bool.
  /// </summary>
  public bool GetParentDepth(out double dResult, bool bUseCutplane, double dCutPlane) {
    bool ret = CyneNix.AECImpOpeningBase_GetParentDepth__SWIG_0(swigCPtr, out dResult, bUseCutplane, dCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetParentDepth(out double dResult, bool bUseCutplane) {
    bool ret = CyneNix.AECImpOpeningBase_GetParentDepth__SWIG_1(swigCPtr, out dResult, bUseCutplane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetParentDepth(out double dResult) {
    bool ret = CyneNix.AECImpOpeningBase_GetParentDepth__SWIG_2(swigCPtr, out dResult);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetTrueFrameDepth() {
    double ret = CyneNix.AECImpOpeningBase_GetTrueFrameDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The scale is passed by handle and the native status int is cast to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    int ret = CyneNix.AECImpOpeningBase_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

}

}
