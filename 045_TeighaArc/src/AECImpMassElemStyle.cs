/*
 * Managed wrapper over a native mass-element style, a dictionary record that holds a material
 * reference. Calls go through CyneNix using the stored pointer, and each one ends by rethrowing
 * any pending native exception. createObject and cast give ownership either to the caller's
 * wrapper or to the current memory transaction. Dispose deletes the native style only while this
 * wrapper still owns it.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Derives from AECImpDictRecord, so the base keeps a dictionary-record pointer obtained through
  /// the upcast.
  /// </summary>
  public class AECImpMassElemStyle : AECImpDictRecord {
    private HandleRef swigCPtr;
    /// <summary>
    /// Per-instance lock, held only while checking ownership and deleting.
    /// </summary>
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECImpMassElemStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemStyle_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECImpMassElemStyle obj) {
      // A null style becomes a zero handle for native calls.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~AECImpMassElemStyle() {
      Dispose();
    }

    public override void Dispose() {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Non-owning wrappers, such as the one returned inside a transaction, never reach the
        // native delete.
        if (swigCMemOwn) {
          lock(locker) {
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Cleared before the delete, so a later or concurrent Dispose sees no ownership and
            // skips it.
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassElemStyle(swigCPtr);
          }
          }
          swigCMemOwn = false;
        }
        // The handle is zeroed whether or not this wrapper owned the object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The ownership flag is false by now, so the base release sees nothing left to own.
      base.Dispose();
    }

    public static AECImpMassElemStyle cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mtran = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECImpMassElemStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECImpMassElemStyle ret = null;
      // Registers an owning wrapper with the active transaction and returns a separate non-owning
      // one over the same pointer.
      if (mtran != null) {
        mtran.AddObject((AECImpMassElemStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECImpMassElemStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else {
        ret = (AECImpMassElemStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      // The pending check follows wrapping, so a native failure surfaces only after the wrappers
      // are built.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemStyle_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemStyle_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECImpMassElemStyle createObject() {
      Teigha.Core.MemoryTransaction mtran = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECImpMassElemStyle_createObject();
      AECImpMassElemStyle ret = null;
      if (mtran != null) {
        mtran.AddObject((AECImpMassElemStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECImpMassElemStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else {
        ret = (AECImpMassElemStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECImpMassElemStyle_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECImpMassElemStyle_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
      int ret = CyneNix.AECImpMassElemStyle_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
      CyneNix.AECImpMassElemStyle_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECImpMassElemStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECImpMassElemStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public Teigha.TD.OdDbObjectId GetMaterial() {
      // The returned object id is wrapped without ownership of the native id value.
      Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpMassElemStyle_GetMaterial(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetMaterial(Teigha.TD.OdDbObjectId id) {
      // Passes the id's native handle to the style, which stores the material reference on the
      // native side.
      CyneNix.AECImpMassElemStyle_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

}
