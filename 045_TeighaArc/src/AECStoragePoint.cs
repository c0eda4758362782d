/*
 * Wraps a native point-storage object. Each method forwards the stored handle to a CyneNix call
 * and then rethrows any exception the native side left pending. cast and createObject set
 * ownership of the native object by whether a memory transaction is open, and Dispose deletes it
 * only when this wrapper owns it. Unlike the other storage wrappers, it adds no geometry accessors
 * beyond the shared type, class and DXF members.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    
    public class AECStoragePoint : AECGraphicsStorage {
        /// <summary>
        /// Raw native pointer for this class, stored next to the base class's upcast handle;
        /// Dispose resets it to a zero handle.
        /// </summary>
        private HandleRef swigCPtr;
        
        object locker = new object();
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECStoragePoint(IntPtr cPtr,  bool cMemoryOwn) : base(CyneNix.AECStoragePoint_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECStoragePoint obj) {
            // A null wrapper yields a zero handle instead of a managed exception.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        protected override void Dispose(bool disposing) {
            // swigCMemOwn is cleared before the delete and the handle zeroed after it, so only the
            // first Dispose deletes; base.Dispose runs every time.
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_AECStoragePoint(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        new public static AECStoragePoint cast(Teigha.Core.OdRxObject pObj) {
      // Under an open transaction, the transaction holds an owning wrapper and the caller a
      // non-owning one, so the native object lives until the transaction ends; without one, the
      // returned wrapper owns it.
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECStoragePoint_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECStoragePoint ret = null;
      if (mt != null) {
        mt.AddObject((AECStoragePoint)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStoragePoint), ptr, true));
        ret = (AECStoragePoint)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStoragePoint), ptr, false);
      }
      else {
        ret = (AECStoragePoint)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStoragePoint), ptr, true);
      }
      // Runs after the wrappers exist, so a native failure turns into a managed exception before
      // the caller gets the result.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        new public static Teigha.Core.OdRxClass desc() {
      // Wrapped without ownership, so disposing the result does not free the native class
      // descriptor.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStoragePoint_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStoragePoint_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStoragePoint_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        new public static AECStoragePoint createObject() {
      // Ownership follows cast: an open transaction owns the new native object.
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECStoragePoint_createObject();
      AECStoragePoint ret = null;
      if (mt != null) {
        mt.AddObject((AECStoragePoint)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStoragePoint), ptr, true));
        ret = (AECStoragePoint)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStoragePoint), ptr, false);
      }
      else {
        ret = (AECStoragePoint)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStoragePoint), ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override ushort GetAECType() {
      // Read from the native object on each call rather than cached in the wrapper.
      ushort ret = CyneNix.AECStoragePoint_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public void referenceModule() {
      CyneNix.AECStoragePoint_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native status is cast straight to OdResult; a failed read shows up as a value to check
      // unless a pending exception was also set.
      Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECStoragePoint_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // Nothing is returned, so a failure can surface only through the pending-exception check.
      CyneNix.AECStoragePoint_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

        new protected static string getRealClassName(IntPtr ptr) {
            // Static and taking a raw pointer, it can name the native class before a wrapper
            // exists; new hides the base version.
            string ret = CyneNix.AECStoragePoint_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
  }
}
