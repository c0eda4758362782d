/*
 * Wraps a native face-storage object. Every method passes the stored handle to a CyneNix call and
 * then rethrows any exception the native side left pending. cast and createObject decide who owns
 * the native object, depending on whether a memory transaction is open, and Dispose deletes it
 * only when this wrapper is the owner. Vertices are read by taking GetVertexCount and then calling
 * GetVertexByIndex for each index.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    
    public class AECStorageFace : AECGraphicsStorage {
        /// <summary>
        /// Raw native pointer for this class, kept beside the base class's upcast handle; Dispose
        /// resets it to a zero handle.
        /// </summary>
        private HandleRef swigCPtr;
        
        object locker = new object();
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECStorageFace(IntPtr cPtr,  bool cMemoryOwn) : base(CyneNix.AECStorageFace_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECStorageFace obj) {
            // A null wrapper maps to a zero handle, so a null argument reaches native code as a
            // zero pointer instead of throwing here.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        protected override void Dispose(bool disposing) {
            // Clearing swigCMemOwn before the delete and zeroing the handle afterwards mean a
            // second Dispose deletes nothing, while base.Dispose still runs every time.
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_AECStorageFace(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        new public static AECStorageFace cast(Teigha.Core.OdRxObject pObj) {
      // With an open transaction, the transaction holds an owning wrapper and the caller gets a
      // non-owning one, so the native object lives until the transaction ends; with none, the
      // returned wrapper owns it.
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECStorageFace_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECStorageFace ret = null;
      if (mt != null) {
        mt.AddObject((AECStorageFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageFace), ptr, true));
        ret = (AECStorageFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageFace), ptr, false);
      }
      else {
        ret = (AECStorageFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageFace), ptr, true);
      }
      // Checked only after the wrappers exist, so a native failure surfaces as a managed exception
      // before the caller sees the result.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        new public static Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped without ownership, so disposing the result leaves the
      // native descriptor in place.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStorageFace_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStorageFace_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStorageFace_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        new public static AECStorageFace createObject() {
      // Same ownership split as cast: an open transaction, not the caller, owns the new native
      // object.
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECStorageFace_createObject();
      AECStorageFace ret = null;
      if (mt != null) {
        mt.AddObject((AECStorageFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageFace), ptr, true));
        ret = (AECStorageFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageFace), ptr, false);
      }
      else {
        ret = (AECStorageFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageFace), ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override ushort GetAECType() {
      ushort ret = CyneNix.AECStorageFace_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public void referenceModule() {
      CyneNix.AECStorageFace_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native status is cast straight to OdResult, so a failed read comes back as a value to
      // check unless the native side also set a pending exception.
      Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECStorageFace_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECStorageFace_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

        public uint GetVertexCount() {
      uint ret = CyneNix.AECStorageFace_GetVertexCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

        public Teigha.Core.OdGePoint3d GetVertexByIndex(uint iIndex) {
      // The point wrapper is created as owner of the native point it receives, so disposing the
      // returned OdGePoint3d frees that point.
      Teigha.Core.OdGePoint3d tmpObj = new Teigha.Core.OdGePoint3d(CyneNix.AECStorageFace_GetVertexByIndex(swigCPtr, iIndex), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmpObj;
    }

        new protected static string getRealClassName(IntPtr ptr) {
            // Static and taking a raw pointer, it can name the native class before any wrapper for
            // it exists; new hides the base version.
            string ret = CyneNix.AECStorageFace_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
  }
}
