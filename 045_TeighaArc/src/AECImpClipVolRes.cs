/*
 * Wraps a native object of the architectural layer and gives access to a section line id, a list
 * of graphics stores, its extents and a regenerate call. It follows the same handle, ownership and
 * pending-exception rules as AECImpClipVol. Each call passes swigCPtr to a CyneNix entry point and
 * rethrows a recorded native exception afterwards. Graphics stores are read by count and index.
 * Each store fetched is owned either by the open memory transaction or by the returned wrapper.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;
  
  public class AECImpClipVolRes : Teigha.Arc.AECImpGeo {
    /// <summary>
    /// Native pointer of this exact type; the base class holds the upcast pointer produced in the
    /// constructor.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Per-instance lock so the native delete in Dispose runs at most once across threads.
    /// </summary>
    private object locker = new object();
    
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECImpClipVolRes(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpClipVolRes_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECImpClipVolRes obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~AECImpClipVolRes() {
      Dispose();
    }

    public override void Dispose() {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            // Second test under the lock, with the flag cleared before delete, so concurrent or
            // repeated calls delete only once.
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECImpClipVolRes(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        // Zeroing the handle makes later Dispose calls skip this block even if this wrapper was
        // never the owner.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }

    public static new AECImpClipVolRes cast(Teigha.Core.OdRxObject pObj) {
      global::Teigha.Core.MemoryTransaction memTr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret =  CyneNix.AECImpClipVolRes_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECImpClipVolRes returnValue = null;
      // With a memory transaction, the transaction owns the object and the caller gets a
      // non-owning wrapper. Without one, the caller owns it.
      if (memTr != null) {
      	  memTr.AddObject((AECImpClipVolRes)Core.Helpers.odrxCreateObjectInternal(ret, true));
      	  returnValue = (AECImpClipVolRes)Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else
          returnValue = (AECImpClipVolRes)Core.Helpers.odrxCreateObjectInternal(ret, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public static new Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass returnValue = (Teigha.Core.OdRxClass)Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpClipVolRes_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass returnValue = (Teigha.Core.OdRxClass)Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpClipVolRes_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject returnValue = Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpClipVolRes_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    /// <summary>
    /// Same ownership split as cast, applied to a newly created native instance.
    /// </summary>
    public static new AECImpClipVolRes createObject() {
      global::Teigha.Core.MemoryTransaction memTr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret =  CyneNix.AECImpClipVolRes_createObject();
      AECImpClipVolRes returnValue = null;
      if (memTr != null) {
          memTr.AddObject((AECImpClipVolRes)Core.Helpers.odrxCreateObjectInternal(ret, true));
          returnValue = (AECImpClipVolRes)Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else
          returnValue = (AECImpClipVolRes)Core.Helpers.odrxCreateObjectInternal(ret, true); 
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public override ushort GetAECType() {
      ushort returnValue = CyneNix.AECImpClipVolRes_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public void referenceModule() {
      CyneNix.AECImpClipVolRes_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Filer reads return the native OdResult status, while writes return nothing.
    /// </summary>
    public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
      Teigha.Core.OdResult returnValue = (Teigha.Core.OdResult)CyneNix.AECImpClipVolRes_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
      CyneNix.AECImpClipVolRes_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      Teigha.Core.OdResult returnValue = (Teigha.Core.OdResult)CyneNix.AECImpClipVolRes_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECImpClipVolRes_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public Teigha.TD.OdDbObjectId GetSectionLine() {
      // The id wrapper is created with ownership, so disposing it deletes only the native id, not
      // the object it refers to.
      Teigha.TD.OdDbObjectId returnValue = new Teigha.TD.OdDbObjectId(CyneNix.AECImpClipVolRes_GetSectionLine(swigCPtr), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public uint GetGraphicsStoreCount() {
      uint returnValue = CyneNix.AECImpClipVolRes_GetGraphicsStoreCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    /// <summary>
    /// iIndex is not range-checked here. The count from GetGraphicsStoreCount is the only bound
    /// shown.
    /// </summary>
    public AECGraphicsStorage GetGraphicsStoreByIndex(uint iIndex) {
      global::Teigha.Core.MemoryTransaction memTr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret =  CyneNix.AECImpClipVolRes_GetGraphicsStoreByIndex(swigCPtr, iIndex);
      AECGraphicsStorage returnValue = null;
      // The store gets the same transaction-or-caller ownership split as createObject.
      if (memTr != null) {
          memTr.AddObject((AECGraphicsStorage)Core.Helpers.odrxCreateObjectInternal(ret, true));
          returnValue = (AECGraphicsStorage)Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else
          returnValue = (AECGraphicsStorage)Core.Helpers.odrxCreateObjectInternal(ret, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public void Regenerate() {
      CyneNix.AECImpClipVolRes_Regenerate(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The caller supplies the extents object, which native code fills. The OdResult reports
    /// whether that succeeded.
    /// </summary>
    public virtual Teigha.Core.OdResult GetAECExtent(Teigha.Core.OdGeExtents3d extent) {
      Teigha.Core.OdResult returnValue = (Teigha.Core.OdResult)CyneNix.AECImpClipVolRes_GetAECExtent(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(extent));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }
  }
}
