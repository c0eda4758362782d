/*
 * Wraps a native anchor of the AECImpAnchorToNRef kind, which holds a list of smart references on
 * top of the single-reference anchor it extends. Objects come from createObject or cast, and the
 * ownership of the returned wrapper depends on whether a MemoryManager transaction is current.
 * Each method passes swigCPtr to its own CyneNix function and then rethrows a pending native
 * exception. The reference-list methods take and return uint indices and counts exactly as the
 * native side reports them.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;

    public class AECImpAnchorToNRef : AECImpAnchorToRef {
        /// <summary>
        /// This level's native handle. HandleRef keeps this wrapper reachable while a native call
        /// runs. Dispose sets it to zero.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Lock used only by this class's Dispose, so two disposers cannot both delete the native
        /// object.
        /// </summary>
        private object locker = new object();

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public AECImpAnchorToNRef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpAnchorToNRef_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECImpAnchorToNRef obj) {
            // Null maps to a zero handle so that null can be forwarded to native calls.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~AECImpAnchorToNRef() {
            Dispose();
        }

        public override void Dispose() {
            if(swigCPtr.Handle != IntPtr.Zero) {
                if(swigCMemOwn) {
                  lock(locker) {
                    // Second test under the lock in case another thread finished the delete first.
                    // The flag is cleared before the native delete runs.
                    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                      swigCMemOwn = false;
                      CyneNix.delete_AECImpAnchorToNRef(swigCPtr);
                    }
                  }
                  swigCMemOwn = false;
                }
                // Zeroed even when not owned, so a repeated Dispose or the finalizer does nothing
                // further at this level.
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            // Base Dispose runs with ownership already false, after this level has released its
            // handle.
            base.Dispose();
        }

        public static AECImpAnchorToNRef cast(Teigha.Core.OdRxObject pObj) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr _ret = CyneNix.AECImpAnchorToNRef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
            AECImpAnchorToNRef result = null;
            // With a current transaction, an owning wrapper is registered with it and a second,
            // non-owning wrapper over the same pointer is returned. Disposing the returned object
            // then leaves the native object to the transaction. Otherwise the returned wrapper
            // owns it.
            if (mt != null) {
                mt.AddObject(((AECImpAnchorToNRef)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, true)));
                result = (AECImpAnchorToNRef)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, false);
            } else {
                result = (AECImpAnchorToNRef)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public static Teigha.Core.OdRxClass desc() {
            Teigha.Core.OdRxClass result = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpAnchorToNRef_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public override Teigha.Core.OdRxClass isA() {
          Teigha.Core.OdRxClass result = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpAnchorToNRef_isA(swigCPtr), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
          Teigha.Core.OdRxObject result = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpAnchorToNRef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        public static AECImpAnchorToNRef createObject() {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            // Follows the same ownership split as cast: the transaction owns the object when one
            // is open, otherwise the caller does.
            IntPtr _ret = CyneNix.AECImpAnchorToNRef_createObject();
            AECImpAnchorToNRef result = null;
            if (mt != null) {
                mt.AddObject(((AECImpAnchorToNRef)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, true)));
                result = (AECImpAnchorToNRef)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, false);
            } else {
                result = (AECImpAnchorToNRef)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public override ushort GetAECType() {
          ushort result = CyneNix.AECImpAnchorToNRef_GetAECType(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        public new void referenceModule() {
          CyneNix.AECImpAnchorToNRef_referenceModule(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
          int result = CyneNix.AECImpAnchorToNRef_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return (Teigha.Core.OdResult)result;
        }

        public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
          CyneNix.AECImpAnchorToNRef_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
          int result = CyneNix.AECImpAnchorToNRef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return (Teigha.Core.OdResult)result;
        }

        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
          CyneNix.AECImpAnchorToNRef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// This method has the same signature as the non-virtual base method, so it hides it. A
        /// call through an AECImpAnchorToRef reference runs the base native function instead.
        /// </summary>
        public uint GetReferenceCount() {
          uint result = CyneNix.AECImpAnchorToNRef_GetReferenceCount(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        public SWIGTYPE_p_AECSmartReference GetReferenceByIndex(uint iIndex) {
          // The wrapper is built with ownership false, so disposing it never frees the native
          // reference it points at.
          SWIGTYPE_p_AECSmartReference result = new SWIGTYPE_p_AECSmartReference(CyneNix.AECImpAnchorToNRef_GetReferenceByIndex(swigCPtr, iIndex), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        public uint FindReference(SWIGTYPE_p_AECSmartReference rReference) {
          // The native index comes back unchanged; no result is treated as a special not-found
          // value here.
          uint result = CyneNix.AECImpAnchorToNRef_FindReference(swigCPtr, SWIGTYPE_p_AECSmartReference.getCPtr(rReference));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        public void RemoveReference(uint iIndex) {
          CyneNix.AECImpAnchorToNRef_RemoveReference(swigCPtr, iIndex);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Returns the uint the native append call gives, with no check made here.
        /// </summary>
        public uint AppendReference(SWIGTYPE_p_AECSmartReference rNewReference) {
          uint result = CyneNix.AECImpAnchorToNRef_AppendReference(swigCPtr, SWIGTYPE_p_AECSmartReference.getCPtr(rNewReference));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }
    }
}
