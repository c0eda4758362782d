/*
 * Wraps a native curtain wall unit in a managed class that holds its pointer. Apart from the
 * constructor and getCPtr, each method calls a matching CyneNix function and then rethrows any
 * exception the native side left pending. New wrappers come from createObject or cast. When a
 * MemoryTransaction is current, those two methods register one wrapper with it and return another.
 * Dispose, which the finalizer also runs, deletes the native object at most once if this wrapper
 * owns it, clears the pointer, then hands on to the base class.
 */
namespace Teigha.Arc {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    using Teigha.Arc;
    using Teigha.TD;
    using Teigha.Core;
    
    public class AECImpCurtainWallUnit : AECImpGridAssembly
    {
        /// <summary>
        /// Native pointer as this class sees it; the base class was given the upcast pointer
        /// instead. A zero handle here marks the wrapper as disposed.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Per-instance lock that serializes the native delete so that concurrent Dispose calls
        /// cannot free the object twice.
        /// </summary>
        private object locker = new object();

        /// <summary>
        /// The base receives the pointer converted by AECImpCurtainWallUnit_SWIGUpcast, while this
        /// class keeps the pointer exactly as passed in.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECImpCurtainWallUnit(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpCurtainWallUnit_SWIGUpcast(cPtr), cMemoryOwn)
        {
            // Pairing the pointer with this in a HandleRef keeps the wrapper from being collected
            // while a native call that takes the handle is still running.
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper yields a zero handle, so native functions receive a null pointer instead
        /// of a NullReferenceException being thrown here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECImpCurtainWallUnit obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~AECImpCurtainWallUnit()
        {
          Dispose();
        }

        public override void Dispose() {
            // With a zero handle, nothing is deleted; only SuppressFinalize and base.Dispose run,
            // so repeated Dispose calls are harmless.
            if (swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                    lock(locker) {
                        // Tested again inside the lock because another thread may have finished
                        // the delete between the outer checks and taking the lock.
                        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                            // The flag is cleared before the delete, so any Dispose that reaches
                            // this point later sees the object as no longer owned.
                            swigCMemOwn = false;
                            CyneNix.delete_AECImpCurtainWallUnit(swigCPtr);
                        }
                    }
                    swigCMemOwn = false;
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            // swigCMemOwn is inherited, so it is already false by the time the base class runs its
            // own Dispose.
            base.Dispose();
        }

  /// <summary>
  /// With a current transaction, the transaction gets a wrapper created with true and the caller
  /// gets a second wrapper over the same pointer created with false. Without a transaction, the
  /// caller's wrapper is created with true.
  /// </summary>
  public static AECImpCurtainWallUnit cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpCurtainWallUnit_cast(OdRxObject.getCPtr(pObj));
    AECImpCurtainWallUnit obj =  null;
    if (mt != null)
    {
        mt.AddObject(obj = (AECImpCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        obj = (AECImpCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
    {
        obj = (AECImpCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    // The pending check runs only after the wrappers are built and registered, so a thrown
    // exception still leaves the transaction holding its wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static OdRxClass desc() {
    // The class descriptor wrapper is always created with false.
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpCurtainWallUnit_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpCurtainWallUnit_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpCurtainWallUnit_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction split as cast, but the pointer comes from a freshly created
  /// native object.
  /// </summary>
  public static AECImpCurtainWallUnit createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpCurtainWallUnit_createObject();
    AECImpCurtainWallUnit obj =  null;
    if (mt != null)
    {
        mt.AddObject(obj = (AECImpCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        obj = (AECImpCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
    {
        obj = (AECImpCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpCurtainWallUnit_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpCurtainWallUnit_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is cast to OdResult without any range check.
  /// </summary>
  public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpCurtainWallUnit_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpCurtainWallUnit_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpCurtainWallUnit_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpCurtainWallUnit_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override double GetWidth() {
    double ret = CyneNix.AECImpCurtainWallUnit_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new value goes straight to native code; the wrapper applies no validation.
  /// </summary>
  public override void SetWidth(double dLength) {
    CyneNix.AECImpCurtainWallUnit_SetWidth(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override double GetHeight() {
    double ret = CyneNix.AECImpCurtainWallUnit_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetHeight(double dHeight) {
    CyneNix.AECImpCurtainWallUnit_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override double GetRise() {
    double ret = CyneNix.AECImpCurtainWallUnit_GetRise(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The scale is passed by native pointer, and the result code is cast the same way as in
  /// dwgInFieldsEx.
  /// </summary>
  public override OdResult ScaleTo(OdGeScale3d sScale) {
    int ret = CyneNix.AECImpCurtainWallUnit_ScaleTo(swigCPtr, OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Both points are passed as native pointers, start first and end second.
  /// </summary>
  public void Set(OdGePoint2d ptStart, OdGePoint2d ptEnd) {
    CyneNix.AECImpCurtainWallUnit_Set(swigCPtr, OdGePoint2d.getCPtr(ptStart), OdGePoint2d.getCPtr(ptEnd));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    }

}
