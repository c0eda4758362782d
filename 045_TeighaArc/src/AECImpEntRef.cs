/*
 * Wraps a native entity-reference object so managed code can create it, cast to it, write it to
 * and read it from DWG and DXF filers, and get or set its offset vector and referenced entity id.
 * The instance methods pass this wrapper's handle to a CyneNix native entry point and then rethrow
 * any exception the native side left pending. The base swigCMemOwn flag decides whether this
 * wrapper deletes the native object. Dispose deletes it at most once and then hands disposal up
 * the base chain.
 */
namespace Teigha.Arc {
    
    using System;
    using System.Runtime.InteropServices;

    public class AECImpEntRef : Teigha.Arc.AECImpBlockRef {
    /// <summary>
    /// Handle typed as this class; the base constructor receives the upcast pointer instead, so
    /// calls specific to this type go through this handle.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Per-instance lock around the native delete, so a finalizer and an explicit Dispose on
    /// another thread cannot both free the object.
    /// </summary>
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECImpEntRef(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpEntRef_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(AECImpEntRef obj) {
      // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
      // failing here with a null reference.
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~AECImpEntRef() {
      // Runs only if Dispose was never called, since Dispose suppresses finalization.
      Dispose();
    }

    public override void Dispose() {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          lock (locker) {
            // Tested again inside the lock because another thread may have deleted the object
            // after the outer test; ownership is cleared before the delete so a reentrant Dispose
            // finds nothing to free.
            if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECImpEntRef(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        // With the handle zeroed, any later Dispose skips this level and goes straight to the base
        // call.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }

    new public static AECImpEntRef cast(Teigha.Core.OdRxObject pObj) {
      global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr retCppPtr = CyneNix.AECImpEntRef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECImpEntRef ret = null;
      // With an active memory transaction, the transaction receives an owning wrapper and the
      // caller a non-owning one, so the native object lives until the transaction ends and
      // disposing the returned wrapper frees nothing; without a transaction the caller's wrapper
      // owns it.
      if (mt != null) {
        mt.AddObject(ret = (AECImpEntRef)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppPtr, true));
        ret = (AECImpEntRef)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppPtr, false);
      }
      else
        ret = (AECImpEntRef)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppPtr, true);
      // The pending check comes after wrapping, so a wrapper is built even when the native cast
      // reported an error.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    new public static Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped without ownership, so disposing the result never deletes
      // it.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpEntRef_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpEntRef_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // The result is wrapped without ownership; a null protocolClass reaches the native call as a
      // zero handle through getCPtr.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpEntRef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    new public static AECImpEntRef createObject() {
      global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr retCppPtr = CyneNix.AECImpEntRef_createObject();
      AECImpEntRef ret = null;
      // Same ownership split as in cast: transaction-owned when a transaction is active,
      // caller-owned otherwise.
      if (mt != null) {
        mt.AddObject(ret = (AECImpEntRef)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppPtr, true));
        ret = (AECImpEntRef)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppPtr, false);
      }
      else
        ret = (AECImpEntRef)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECImpEntRef_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECImpEntRef_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
      // The native status arrives as an int and is cast to OdResult unchanged.
      int ret = CyneNix.AECImpEntRef_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
      CyneNix.AECImpEntRef_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECImpEntRef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECImpEntRef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public Teigha.Core.OdGeVector3d GetOffset() {
      // The vector is wrapped without ownership, so disposing it frees nothing on the native side.
      Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECImpEntRef_GetOffset(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetOffset(Teigha.Core.OdGeVector3d vOffset) {
      CyneNix.AECImpEntRef_SetOffset(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vOffset));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public Teigha.TD.OdDbObjectId GetEntity() {
      // Unlike GetOffset, the id is wrapped with ownership, so disposing the returned OdDbObjectId
      // releases its native memory.
      Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpEntRef_GetEntity(swigCPtr), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetEntity(Teigha.TD.OdDbObjectId idEntity) {
      CyneNix.AECImpEntRef_SetEntity(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEntity));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

}
