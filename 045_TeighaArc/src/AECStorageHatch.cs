/*
 * Wraps a native hatch-storage object. Each member forwards the stored handle to a CyneNix call
 * and then rethrows any exception the native side left pending. cast and createObject pick the
 * owner of the native object by whether a memory transaction is open, and Dispose deletes it only
 * when this wrapper owns it. Strokes are read by taking GetStrokeCount and then calling
 * GetStrokeByIndex with two caller-supplied points per index.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    
    public class AECStorageHatch : AECGraphicsStorage {
        /// <summary>
        /// Raw native pointer for this class, held next to the base class's upcast handle; Dispose
        /// replaces it with a zero handle.
        /// </summary>
        private HandleRef swigCPtr;
        
        object locker = new object();
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECStorageHatch(IntPtr cPtr,  bool cMemoryOwn) : base(CyneNix.AECStorageHatch_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECStorageHatch obj) {
            // Null becomes a zero handle, so passing a null wrapper does not throw on the managed
            // side.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        protected override void Dispose(bool disposing) {
            // swigCMemOwn is cleared before the delete and the handle zeroed after it, so repeated
            // Dispose calls delete at most once; base.Dispose runs on every call.
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_AECStorageHatch(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        new public static AECStorageHatch cast(Teigha.Core.OdRxObject pObj) {
      // Inside a transaction, the transaction keeps an owning wrapper and the caller gets a
      // non-owning one, so the native object survives until the transaction ends; outside one, the
      // returned wrapper owns it.
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECStorageHatch_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECStorageHatch ret = null;
      if (mt != null) {
        mt.AddObject((AECStorageHatch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageHatch), ptr, true));
        ret = (AECStorageHatch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageHatch), ptr, false);
      }
      else {
        ret = (AECStorageHatch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageHatch), ptr, true);
      }
      // Runs after the wrappers are built, so a native failure becomes a managed exception before
      // the result is returned.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        new public static Teigha.Core.OdRxClass desc() {
      // Wrapped without ownership, so disposing the returned descriptor does not free the native
      // class descriptor.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStorageHatch_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStorageHatch_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStorageHatch_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        new public static AECStorageHatch createObject() {
      // Ownership follows the same rule as cast: an open transaction owns the new native object.
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECStorageHatch_createObject();
      AECStorageHatch ret = null;
      if (mt != null) {
        mt.AddObject((AECStorageHatch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageHatch), ptr, true));
        ret = (AECStorageHatch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageHatch), ptr, false);
      }
      else {
        ret = (AECStorageHatch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageHatch), ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override ushort GetAECType() {
      ushort ret = CyneNix.AECStorageHatch_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public void referenceModule() {
      CyneNix.AECStorageHatch_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native status is cast directly to OdResult; a failed read returns a value the caller
      // must check unless a pending exception was also set.
      Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECStorageHatch_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECStorageHatch_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

        public uint GetStrokeCount() {
      // Returned as a uint and read fresh from the native object on each call.
      uint ret = CyneNix.AECStorageHatch_GetStrokeCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public void GetStrokeByIndex(uint iIndex, Teigha.Core.OdGePoint3d startPoint, Teigha.Core.OdGePoint3d endPoint) {
      // startPoint and endPoint act as outputs: the native call receives their handles and fills
      // them, so both must be existing OdGePoint3d objects and nothing is returned.
      CyneNix.AECStorageHatch_GetStrokeByIndex(swigCPtr, iIndex, Teigha.Core.OdGePoint3d.getCPtr(startPoint), Teigha.Core.OdGePoint3d.getCPtr(endPoint));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

        new protected static string getRealClassName(IntPtr ptr) {
            // Static and pointer-based, so it works on a raw native pointer before any wrapper
            // exists; new hides the base version.
            string ret = CyneNix.AECStorageHatch_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
  }
}
