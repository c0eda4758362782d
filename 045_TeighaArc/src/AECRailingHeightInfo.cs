/*
 * Exposes a native railing height record made of base nodes. Each node has two elevations and an
 * offset, addressed by an unsigned index, and the record stores a node count. The record also
 * carries a type code and DXF field reading and writing. Every member forwards to one static
 * CyneNix call on the stored handle and rethrows any pending native exception. Instances come from
 * createObject or cast. Under an active memory transaction, the transaction receives the owning
 * wrapper and the caller a non-owning one. Disposal releases this class's pointer and then runs
 * the base disposal.
 */
namespace Teigha.Arc {
    using global::System;
    using global::System.Runtime.InteropServices;
    
    public class AECRailingHeightInfo : AECImpObj {
        /// <summary>
        /// Pointer typed as the height record. The base keeps its own pointer, converted by
        /// AECRailingHeightInfo_SWIGUpcast.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        private object locker = new Object();
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECRailingHeightInfo(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECRailingHeightInfo_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECRailingHeightInfo obj) {
	  // Null maps to a zero handle, so native calls receive a null pointer.
	  return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
      
      protected override void Dispose(bool disposing) {
	  lock (this) {
	      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
		  // The inherited ownership flag is cleared before the delete so a repeated Dispose cannot
		  // delete the record again.
		  if (swigCMemOwn) {
		      swigCMemOwn = false;
		      CyneNix.delete_AECRailingHeightInfo(swigCPtr);
		  }
		  swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
	      }
	      // Always reached inside the lock, whether or not this level had a pointer left, so the
	      // base class still disposes.
	      base.Dispose(disposing);
	  }
      }

      public static new AECRailingHeightInfo cast(Teigha.Core.OdRxObject pObj) {
	  global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	  // Native cast of any OdRxObject. With a transaction active, the owning wrapper goes to the
	  // transaction. Otherwise the caller's wrapper owns the result.
	  System.IntPtr tmpRet = CyneNix.AECRailingHeightInfo_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
	  global::Teigha.Arc.AECRailingHeightInfo ret = null;
	  if (mt != null)
	  {
	    mt.AddObject(((global::Teigha.Arc.AECRailingHeightInfo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECRailingHeightInfo), tmpRet, true)));
	    ret = (global::Teigha.Arc.AECRailingHeightInfo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECRailingHeightInfo), tmpRet, false);
	  }
	  else
	  {
	    ret = (global::Teigha.Arc.AECRailingHeightInfo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECRailingHeightInfo), tmpRet, true);
	  }
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public static new global::Teigha.Core.OdRxClass desc() {
	  // The descriptor wrapper is non-owning, so disposing it leaves the native class description
	  // alone.
	  global::Teigha.Core.OdRxClass tmpRet = (global::Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECRailingHeightInfo_desc(), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return tmpRet;
      }

      public virtual new global::Teigha.Core.OdRxClass isA() {
	  global::Teigha.Core.OdRxClass tmpRet = (global::Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECRailingHeightInfo_isA(swigCPtr), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return tmpRet;
      }

      public virtual new global::Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
	  // The protocol extension is wrapped without ownership. A null protocolClass reaches native
	  // code as a zero handle.
	  global::Teigha.Core.OdRxObject tmpRet = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECRailingHeightInfo_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return tmpRet;
      }

      public static new AECRailingHeightInfo createObject() {
	  global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	  // New native record. Ownership follows the same transaction split as cast.
	  System.IntPtr tmpRet = CyneNix.AECRailingHeightInfo_createObject();
	  global::Teigha.Arc.AECRailingHeightInfo ret = null;
	  if (mt != null)
	  {
	    mt.AddObject(((global::Teigha.Arc.AECRailingHeightInfo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECRailingHeightInfo), tmpRet, true)));
	    ret = (global::Teigha.Arc.AECRailingHeightInfo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECRailingHeightInfo), tmpRet, false);
	  }
	  else
	  {
	    ret = (global::Teigha.Arc.AECRailingHeightInfo)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECRailingHeightInfo), tmpRet, true);
	  }
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public virtual ushort GetAECType() {
	  ushort ret = CyneNix.AECRailingHeightInfo_GetAECType(swigCPtr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void referenceModule() {
	  CyneNix.AECRailingHeightInfo_referenceModule(swigCPtr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
	  // The native status is returned as OdResult. A failed read is reported by that value, and
	  // only pending native exceptions are thrown.
	  Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECRailingHeightInfo_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
	  CyneNix.AECRailingHeightInfo_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public uint GetBaseNodeCount() {
	  // Node count as stored natively. The per-index accessors below do not consult it on the
	  // managed side.
	  uint ret = CyneNix.AECRailingHeightInfo_GetBaseNodeCount(swigCPtr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetBaseNodeCount(uint iCount) {
	  // Only stores the count. Nothing here resizes or clears the per-node elevations and offsets.
	  CyneNix.AECRailingHeightInfo_SetBaseNodeCount(swigCPtr, iCount);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public double GetBaseNodeElevation1(uint iIndex) {
	  // iIndex goes to native code without a managed range check. What happens for an index
	  // outside GetBaseNodeCount is decided natively.
	  double ret = CyneNix.AECRailingHeightInfo_GetBaseNodeElevation1(swigCPtr, iIndex);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetBaseNodeElevation1(uint iIndex, double dHeight) {
	  // Writes the first elevation of node iIndex. It is stored separately from elevation 2, so
	  // setting one leaves the other unchanged.
	  CyneNix.AECRailingHeightInfo_SetBaseNodeElevation1(swigCPtr, iIndex, dHeight);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public double GetBaseNodeElevation2(uint iIndex) {
	  double ret = CyneNix.AECRailingHeightInfo_GetBaseNodeElevation2(swigCPtr, iIndex);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetBaseNodeElevation2(uint iIndex, double dHeight) {
	  CyneNix.AECRailingHeightInfo_SetBaseNodeElevation2(swigCPtr, iIndex, dHeight);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public double GetBaseNodeOffset(uint iIndex) {
	  // Per-node offset, indexed the same way as the two elevations.
	  double ret = CyneNix.AECRailingHeightInfo_GetBaseNodeOffset(swigCPtr, iIndex);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetBaseNodeOffset(uint iIndex, double dOffset) {
	  CyneNix.AECRailingHeightInfo_SetBaseNodeOffset(swigCPtr, iIndex, dOffset);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      protected static new string getRealClassName(System.IntPtr ptr) {
	  // Works from a raw pointer, so no wrapper is needed to learn the native class name. The new
	  // modifier hides the base version.
	  string ret = CyneNix.AECRailingHeightInfo_getRealClassName(ptr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

  }

}
