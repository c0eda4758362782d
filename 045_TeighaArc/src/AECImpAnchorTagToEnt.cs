/*
 * Wraps a native anchor object of the AECImpAnchorTagToEnt kind in a managed class, and every
 * operation forwards to a CyneNix function that takes the handle kept in swigCPtr. Instances come
 * from createObject or cast, which set ownership by whether a MemoryManager transaction is open at
 * that moment. After each native call the wrapper rethrows any exception the native side left
 * pending. Dispose deletes the native object only while this wrapper owns it, then continues into
 * the base class Dispose so each level of the hierarchy drops its own handle.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;

    public class AECImpAnchorTagToEnt : AECImpAnchorToRef {
        /// <summary>
        /// Handle to the native object at this class's level. Building it with this as the wrapper
        /// keeps the managed object reachable for the length of each native call. Dispose sets it
        /// to zero.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Per-instance lock that serializes the owned delete in Dispose, so a finalizer run and an
        /// explicit Dispose cannot both reach the delete call.
        /// </summary>
        private object locker = new object();

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public AECImpAnchorTagToEnt(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpAnchorTagToEnt_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECImpAnchorTagToEnt obj) {
            // A null wrapper maps to a zero handle, so callers can pass null through to native
            // code instead of failing here.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~AECImpAnchorTagToEnt() {
            Dispose();
        }

        public override void Dispose() {
            if(swigCPtr.Handle != IntPtr.Zero) {
                if(swigCMemOwn) {
                  lock(locker) {
                    // Checked again inside the lock because another thread may have finished the
                    // delete between the outer test and taking the lock. The flag is cleared
                    // before the delete, so a Dispose that re-enters during it skips the block.
                    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                      swigCMemOwn = false;
                      CyneNix.delete_AECImpAnchorTagToEnt(swigCPtr);
                    }
                  }
                  swigCMemOwn = false;
                }
                // The handle is zeroed whether or not the wrapper owned it, so a non-owning
                // wrapper just forgets the pointer and any later Dispose skips the whole block.
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            // This runs after swigCMemOwn has already been cleared here, so the base level sees
            // the flag as false.
            base.Dispose();
        }

        public static AECImpAnchorTagToEnt cast(Teigha.Core.OdRxObject pObj) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr _ret = CyneNix.AECImpAnchorTagToEnt_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
            AECImpAnchorTagToEnt result = null;
            // With an open transaction, two wrappers are made for the same pointer. The owning one
            // goes to the transaction and the caller gets a non-owning one, so the native object's
            // lifetime follows the transaction. With no transaction, the caller's wrapper owns it.
            if (mt != null) {
                mt.AddObject(((AECImpAnchorTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, true)));
                result = (AECImpAnchorTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, false);
            } else {
                result = (AECImpAnchorTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public static Teigha.Core.OdRxClass desc() {
            // Wrapped with ownership false, so disposing the returned class descriptor never
            // deletes it.
            Teigha.Core.OdRxClass result = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpAnchorTagToEnt_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public override Teigha.Core.OdRxClass isA() {
          Teigha.Core.OdRxClass result = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpAnchorTagToEnt_isA(swigCPtr), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
          Teigha.Core.OdRxObject result = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpAnchorTagToEnt_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        public static AECImpAnchorTagToEnt createObject() {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr _ret = CyneNix.AECImpAnchorTagToEnt_createObject();
            AECImpAnchorTagToEnt result = null;
            if (mt != null) {
                mt.AddObject(((AECImpAnchorTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, true)));
                result = (AECImpAnchorTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, false);
            } else {
                result = (AECImpAnchorTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public override ushort GetAECType() {
          ushort result = CyneNix.AECImpAnchorTagToEnt_GetAECType(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        /// <summary>
        /// Declared with new, so it hides the base method: a call through a base-typed reference
        /// reaches the base version, not this one.
        /// </summary>
        public new void referenceModule() {
          CyneNix.AECImpAnchorTagToEnt_referenceModule(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
          // The native status comes back as an int and is cast to OdResult without any check.
          int result = CyneNix.AECImpAnchorTagToEnt_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return (Teigha.Core.OdResult)result;
        }

        public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
          CyneNix.AECImpAnchorTagToEnt_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
          int result = CyneNix.AECImpAnchorTagToEnt_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return (Teigha.Core.OdResult)result;
        }

        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
          CyneNix.AECImpAnchorTagToEnt_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
}

}
