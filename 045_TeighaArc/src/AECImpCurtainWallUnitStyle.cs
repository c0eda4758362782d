/*
 * Gives managed code a handle on a native curtain wall unit style, with the same lifetime scheme
 * as its sibling wrappers. Every call is forwarded to a CyneNix function, and any pending native
 * exception is rethrown immediately after the call. createObject and cast decide ownership from
 * the current MemoryTransaction. Dispose frees the native object only while this wrapper still
 * owns it.
 */
namespace Teigha.Arc {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    using Teigha.Arc;
    using Teigha.TD;
    using Teigha.Core;
    
    public class AECImpCurtainWallUnitStyle : AECImpGridAssemblyStyle
    {
        /// <summary>
        /// Kept separately from the base class's upcast pointer, and set to a zero handle once
        /// Dispose has run.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Makes the check-and-delete in Dispose atomic for this instance.
        /// </summary>
        private object locker = new object();

        /// <summary>
        /// The upcast pointer goes to AECImpGridAssemblyStyle, while this wrapper stores the
        /// original pointer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECImpCurtainWallUnitStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpCurtainWallUnitStyle_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Null maps to a zero handle rather than an exception, which lets callers pass null
        /// through to native code.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECImpCurtainWallUnitStyle obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Relies on Dispose being idempotent, because the finalizer and an explicit call may both
        /// reach it.
        /// </summary>
        ~AECImpCurtainWallUnitStyle()
        {
          Dispose();
        }

        public override void Dispose() {
            if (swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                    lock(locker) {
                        // The second test under the lock stops two threads that both passed the
                        // outer checks from deleting the same object.
                        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                            // The flag is reset before deletion so the object is never treated as
                            // owned after its delete has started.
                            swigCMemOwn = false;
                            CyneNix.delete_AECImpCurtainWallUnitStyle(swigCPtr);
                        }
                    }
                    swigCMemOwn = false;
                }
                // From now on, Dispose only suppresses finalization and calls the base.
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            base.Dispose();
        }

  /// <summary>
  /// If a transaction is active, two wrappers share one pointer: the transaction keeps the one made
  /// with true, and the returned one is made with false.
  /// </summary>
  public static AECImpCurtainWallUnitStyle cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpCurtainWallUnitStyle_cast(OdRxObject.getCPtr(pObj));
    AECImpCurtainWallUnitStyle obj =  null;
    if (mt != null)
    {
        mt.AddObject(obj = (AECImpCurtainWallUnitStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        obj = (AECImpCurtainWallUnitStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
    {
        obj = (AECImpCurtainWallUnitStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    // Runs after any transaction registration, so an exception does not undo that registration.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpCurtainWallUnitStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpCurtainWallUnitStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpCurtainWallUnitStyle_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a native style, then wraps it under the same transaction rules as cast.
  /// </summary>
  public static AECImpCurtainWallUnitStyle createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpCurtainWallUnitStyle_createObject();
    AECImpCurtainWallUnitStyle obj =  null;
    if (mt != null)
    {
        mt.AddObject(obj = (AECImpCurtainWallUnitStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        obj = (AECImpCurtainWallUnitStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
    {
        obj = (AECImpCurtainWallUnitStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpCurtainWallUnitStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpCurtainWallUnitStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native status converted to OdResult; dwgOutFieldsEx, by contrast, reports failure
  /// only through the pending exception.
  /// </summary>
  public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpCurtainWallUnitStyle_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpCurtainWallUnitStyle_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpCurtainWallUnitStyle_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpCurtainWallUnitStyle_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    }

}
