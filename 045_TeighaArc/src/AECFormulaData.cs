/*
 * Wraps a native AECFormulaData object that derives from AECImpObj, keeping its own handle beside
 * the upcast one given to the base. Instances come from static factories that check the current
 * memory transaction to decide which wrapper owns the native object. Type queries, module
 * referencing and DXF reading and writing are forwarded to CyneNix.
 */
namespace Teigha.Arc
{
  using System;
  using System.Runtime.InteropServices;

  public class AECFormulaData : AECImpObj {
    private HandleRef swigCPtr;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECFormulaData(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECFormulaData_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECFormulaData obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECFormulaData(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// With a transaction active, an owning wrapper over p is registered with it and a second,
    /// non-owning wrapper is returned, so the native object goes away with the transaction. Without
    /// a transaction, the returned wrapper owns the native object itself.
    /// </summary>
    public static AECFormulaData cast(Teigha.Core.OdRxObject pObj) {
      global::Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr p = CyneNix.AECFormulaData_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECFormulaData ret = null;
      if (transaction != null)
      {
        transaction.AddObject((AECFormulaData) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaData), p, true));
        ret = (AECFormulaData) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaData), p, false);
      }
      else
        ret = (AECFormulaData) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaData), p, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped with ownership false, so disposing the result leaves the
      // native descriptor alone.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECFormulaData_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdRxClass isA() {
      // Same as desc but read from this instance's runtime class, also without ownership.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECFormulaData_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // The result is a generic, non-owning OdRxObject wrapper over whatever the native queryX
      // returns for protocolClass.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECFormulaData_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Uses the same ownership rule as cast: the transaction's wrapper owns the object, and the
    /// returned wrapper borrows it.
    /// </summary>
    public static AECFormulaData createObject() {
      global::Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr p = CyneNix.AECFormulaData_createObject();
      AECFormulaData ret = null;
      if (transaction != null)
      {
        transaction.AddObject((AECFormulaData) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaData), p, true));
        ret = (AECFormulaData) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaData), p, false);
      }
      else
        ret = (AECFormulaData) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaData), p, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual ushort GetAECType() {
      ushort ret = CyneNix.AECFormulaData_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECFormulaData_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native result code arrives as int and is cast to OdResult without mapping.
      int ret = CyneNix.AECFormulaData_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECFormulaData_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Takes a raw pointer rather than an instance, so no wrapper needs to exist to call it.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECFormulaData_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }
}
