/*
 * Wraps a native polyline-storage object. Every method hands the stored handle to a CyneNix call
 * and then rethrows any exception the native side left pending. cast and createObject assign
 * ownership of the native object according to whether a memory transaction is open, and Dispose
 * deletes it only when this wrapper owns it. Vertices are read by taking GetVertexCount and then
 * calling GetVertexByIndex for each index.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    
    public class AECStoragePline : AECGraphicsStorage {
        /// <summary>
        /// Raw native pointer for this class, kept alongside the base class's upcast handle;
        /// Dispose sets it to a zero handle.
        /// </summary>
        private HandleRef swigCPtr;
        
        object locker = new object();
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECStoragePline(IntPtr cPtr,  bool cMemoryOwn) : base(CyneNix.AECStoragePline_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECStoragePline obj) {
            // Null maps to a zero handle, so a null wrapper can be passed on without a managed
            // exception here.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        protected override void Dispose(bool disposing) {
            // Because swigCMemOwn is cleared before the delete and the handle zeroed afterwards, a
            // repeated Dispose deletes nothing; base.Dispose is still called each time.
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_AECStoragePline(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        new public static AECStoragePline cast(Teigha.Core.OdRxObject pObj) {
      // When a transaction is open, it keeps an owning wrapper and the caller receives a
      // non-owning one, so the native object lasts until the transaction ends; otherwise the
      // returned wrapper owns it.
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECStoragePline_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECStoragePline ret = null;
      if (mt != null) {
        mt.AddObject((AECStoragePline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStoragePline), ptr, true));
        ret = (AECStoragePline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStoragePline), ptr, false);
      }
      else {
        ret = (AECStoragePline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStoragePline), ptr, true);
      }
      // Checked after the wrappers are created, so a native failure is raised as a managed
      // exception before the result is handed back.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        new public static Teigha.Core.OdRxClass desc() {
      // The descriptor is wrapped without ownership; disposing it leaves the native class
      // descriptor intact.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStoragePline_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStoragePline_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStoragePline_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        new public static AECStoragePline createObject() {
      // Same ownership rule as cast: an open transaction, not the returned wrapper, owns the new
      // native object.
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECStoragePline_createObject();
      AECStoragePline ret = null;
      if (mt != null) {
        mt.AddObject((AECStoragePline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStoragePline), ptr, true));
        ret = (AECStoragePline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStoragePline), ptr, false);
      }
      else {
        ret = (AECStoragePline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStoragePline), ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override ushort GetAECType() {
      ushort ret = CyneNix.AECStoragePline_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public void referenceModule() {
      CyneNix.AECStoragePline_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native status is cast to OdResult unchanged, so a failed read is reported as a value
      // to check unless a pending exception was also set.
      Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECStoragePline_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECStoragePline_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

        public uint GetVertexCount() {
      uint ret = CyneNix.AECStoragePline_GetVertexCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public Teigha.Core.OdGePoint3d GetVertexByIndex(uint iIndex) {
      // Created as owner of the native point it receives, so disposing the returned OdGePoint3d
      // frees that point.
      Teigha.Core.OdGePoint3d tmpObj = new Teigha.Core.OdGePoint3d(CyneNix.AECStoragePline_GetVertexByIndex(swigCPtr, iIndex), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmpObj;
    }

        new protected static string getRealClassName(IntPtr ptr) {
            // Static and working from a raw pointer, it can report the native class before any
            // wrapper exists; new hides the base version.
            string ret = CyneNix.AECStoragePline_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
  }
}
