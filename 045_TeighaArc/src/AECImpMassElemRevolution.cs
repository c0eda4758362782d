/*
 * Wraps a native revolution mass element, whose shape is given by a radius, a height and a
 * profile. Each instance holds a handle to the native object. Its methods pass that handle to
 * matching CyneNix entry points and then rethrow any exception the native side left pending.
 * createObject, cast and GetEmbeddedProfile all build wrappers the same way: they ask the memory
 * manager for a current transaction and, if one exists, let it own the native memory. The profile
 * can be read either as a database object id or as an embedded profile object, and is set through
 * a hard pointer id. Dispose zeroes the handle that all of these calls use.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpMassElemRevolution : AECImpMassElem {
  /// <summary>
  /// Native pointer typed as this class. The base class gets a separately upcast pointer from the
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Guards the delete in Dispose so the finalizer and an explicit Dispose cannot both free the
  /// native object.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base receives the upcast pointer and the same ownership flag, so both levels agree on
  /// whether the native object is theirs to free.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpMassElemRevolution(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemRevolution_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpMassElemRevolution obj) {
    // A null argument yields a zero handle rather than a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpMassElemRevolution() {
    // Finalization goes through Dispose, which frees native memory only while this wrapper owns
    // it.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // The double check under the lock ensures the native delete runs at most once. Clearing
          // ownership first means a second Dispose sees nothing to free.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassElemRevolution(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The zero handle makes any later Dispose skip straight to the base release.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static new AECImpMassElemRevolution cast(Teigha.Core.OdRxObject pObj) {
    var memTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpMassElemRevolution_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpMassElemRevolution ret = null;
    // Under an open transaction, the transaction keeps the owning wrapper and the caller receives
    // a non-owning view. Otherwise the caller's wrapper owns the native object.
    if(memTrans != null) {
      memTrans.AddObject((AECImpMassElemRevolution)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpMassElemRevolution)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECImpMassElemRevolution)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    // The pending exception is rethrown only after wrapping, so an owning wrapper may already sit
    // in the transaction at that point.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Static, so no instance handle is passed. The class description is wrapped without ownership.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemRevolution_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemRevolution_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Returns a non-owning OdRxObject that callers cast to the requested protocol.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemRevolution_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECImpMassElemRevolution createObject() {
    var memTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpMassElemRevolution_createObject();
    AECImpMassElemRevolution ret = null;
    // Same ownership split as cast, applied to a freshly created native object.
    if(memTrans != null) {
      memTrans.AddObject((AECImpMassElemRevolution)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpMassElemRevolution)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECImpMassElemRevolution)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassElemRevolution_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECImpMassElemRevolution_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native status comes back cast to OdResult. Only a pending native exception throws; a
    // failure status is returned.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpMassElemRevolution_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassElemRevolution_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpMassElemRevolution_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassElemRevolution_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override AECDbMassElem.Type GetType() {
    AECDbMassElem.Type ret = (AECDbMassElem.Type)CyneNix.AECImpMassElemRevolution_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetRadius() {
    double ret = CyneNix.AECImpMassElemRevolution_GetRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Height is shared with other mass element kinds as an override, alongside the
  /// revolution-specific radius.
  /// </summary>
  public override double GetHeight() {
    double ret = CyneNix.AECImpMassElemRevolution_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.TD.OdDbObjectId GetProfile() {
    // The true flag gives the new OdDbObjectId ownership of the native id returned by the call.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpMassElemRevolution_GetProfile(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override AECGeProfile GetEmbeddedProfile() {
    // The embedded profile is wrapped with the same transaction-based ownership as createObject.
    // Without a transaction, the caller must dispose the returned profile to free it.
    var memTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpMassElemRevolution_GetEmbeddedProfile(swigCPtr);
    AECGeProfile ret = null;
    if(memTrans != null) {
      memTrans.AddObject((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    // Checked after wrapping, so the profile wrapper already exists when a native error is
    // rethrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetRadius(double dRadius) {
    // Radius and height go to the native object as given, with no managed range check.
    CyneNix.AECImpMassElemRevolution_SetRadius(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetHeight(double dHeight) {
    CyneNix.AECImpMassElemRevolution_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetProfile(Teigha.TD.OdDbHardPointerId hpidProfileDef) {
    // The profile is set by a hard pointer id to a profile definition, not by an embedded profile
    // object.
    CyneNix.AECImpMassElemRevolution_SetProfile(swigCPtr, Teigha.TD.OdDbHardPointerId.getCPtr(hpidProfileDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    // Scaling reports its outcome as an OdResult status, not as an exception.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpMassElemRevolution_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
