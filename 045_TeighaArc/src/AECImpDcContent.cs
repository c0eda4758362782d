/*
 * Exposes a native DC content record as a managed object derived from AECImpDictRecord. Each
 * method forwards to a matching CyneNix function, then throws any exception left pending by native
 * code. Objects are obtained through createObject or cast, and the current MemoryTransaction, when
 * present, holds its own wrapper of the result. The finalizer and Dispose share a single guarded
 * delete path.
 */
namespace Teigha.Arc {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    using Teigha.Arc;
    using Teigha.TD;
    using Teigha.Core;
    
    public class AECImpDcContent : AECImpDictRecord
    {
        /// <summary>
        /// Native pointer for this level of the hierarchy; the base keeps the upcast one. Cleared
        /// to zero when disposed.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Lock object used only by Dispose, so that ownership is tested and released atomically.
        /// </summary>
        private object locker = new object();

        /// <summary>
        /// The pointer is upcast with AECImpDcContent_SWIGUpcast before reaching AECImpDictRecord,
        /// and the raw pointer is kept here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECImpDcContent(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpDcContent_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Returns a zero handle for a null argument, so native code sees a null pointer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECImpDcContent obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~AECImpDcContent()
        {
          Dispose();
        }

        /// <summary>
        /// The delete happens only when the handle is nonzero and swigCMemOwn is still true; every
        /// other path just releases the handle and calls the base.
        /// </summary>
        public override void Dispose() {
            if (swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                    lock(locker) {
                        // Repeating the outer test inside the lock guards against another thread
                        // having deleted the object in the meantime.
                        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                            swigCMemOwn = false;
                            CyneNix.delete_AECImpDcContent(swigCPtr);
                        }
                    }
                    swigCMemOwn = false;
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            // By this point swigCMemOwn is false, and that inherited flag is what the base class
            // sees.
            base.Dispose();
        }

  /// <summary>
  /// Two wrappers are built when a transaction exists: the transaction gets the true one, and the
  /// caller gets the false one. With no transaction, the caller gets the true one.
  /// </summary>
  public static AECImpDcContent cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpDcContent_cast(OdRxObject.getCPtr(pObj));
    AECImpDcContent obj =  null;
    if (mt != null)
    {
        mt.AddObject(obj = (AECImpDcContent)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        obj = (AECImpDcContent)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
    {
        obj = (AECImpDcContent)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    // Thrown only after registration, so the transaction may already hold a wrapper when cast
    // fails.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDcContent_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDcContent_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDcContent_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates the native record, then applies the same transaction split as cast.
  /// </summary>
  public static AECImpDcContent createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpDcContent_createObject();
    AECImpDcContent obj =  null;
    if (mt != null)
    {
        mt.AddObject(obj = (AECImpDcContent)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        obj = (AECImpDcContent)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
    {
        obj = (AECImpDcContent)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpDcContent_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpDcContent_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int status is cast to OdResult unchecked; dxfInFields reports its result the same way.
  /// </summary>
  public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpDcContent_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpDcContent_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpDcContent_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpDcContent_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    }

}
