/*
 * Wraps a native anchor that keeps references to database objects. It serves as the base for
 * AECImpAnchorTagToEnt and AECImpAnchorToNRef, whose constructors pass their upcast pointers into
 * this one. Objects come from createObject or cast, whose returned wrapper owns the native object
 * unless a MemoryManager transaction is current, in which case the transaction holds the owning
 * copy. Every call hands swigCPtr to a matching CyneNix function and rethrows any pending native
 * exception afterwards. References are read and written either by uint index or through overloads
 * without an index, and SetReferenceCount, SetReference and GetReference each call separate native
 * functions.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;

    public class AECImpAnchorToRef : AECImpAnchor {
        /// <summary>
        /// This level's native pointer, separate from the pointers that derived classes and
        /// AECImpAnchor keep. HandleRef keeps the wrapper reachable during native calls.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Guards the owned delete in Dispose at this level only.
        /// </summary>
        private object locker = new object();

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public AECImpAnchorToRef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpAnchorToRef_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECImpAnchorToRef obj) {
            // Null becomes a zero handle, so null arguments reach native code instead of failing
            // here.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~AECImpAnchorToRef() {
            // The finalizer reuses Dispose, and the GC.SuppressFinalize call in Dispose stops a
            // second finalizer run after an explicit Dispose.
            Dispose();
        }

        public override void Dispose() {
            if(swigCPtr.Handle != IntPtr.Zero) {
                if(swigCMemOwn) {
                  lock(locker) {
                    // Re-tested inside the lock because another thread may already have deleted
                    // the object. Ownership is cleared before the delete so a re-entrant call
                    // skips it.
                    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                      swigCMemOwn = false;
                      CyneNix.delete_AECImpAnchorToRef(swigCPtr);
                    }
                  }
                  swigCMemOwn = false;
                }
                // Zeroed whether or not this wrapper owned the object, so later Dispose calls skip
                // this block.
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            // AECImpAnchor's Dispose runs after ownership has been cleared here, so it sees the
            // flag as false.
            base.Dispose();
        }

        public static AECImpAnchorToRef cast(Teigha.Core.OdRxObject pObj) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr _ret = CyneNix.AECImpAnchorToRef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
            AECImpAnchorToRef result = null;
            // Two wrappers over one pointer: the owning one is registered with the open
            // transaction and the non-owning one is returned. With no transaction the returned
            // wrapper owns the native object.
            if (mt != null) {
                mt.AddObject(((AECImpAnchorToRef)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, true)));
                result = (AECImpAnchorToRef)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, false);
            } else {
                result = (AECImpAnchorToRef)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public static Teigha.Core.OdRxClass desc() {
            // Ownership false, so disposing the returned descriptor never deletes the native class
            // object.
            Teigha.Core.OdRxClass result = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpAnchorToRef_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public override Teigha.Core.OdRxClass isA() {
          Teigha.Core.OdRxClass result = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpAnchorToRef_isA(swigCPtr), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
          Teigha.Core.OdRxObject result = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpAnchorToRef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        public static AECImpAnchorToRef createObject() {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr _ret = CyneNix.AECImpAnchorToRef_createObject();
            AECImpAnchorToRef result = null;
            if (mt != null) {
                mt.AddObject(((AECImpAnchorToRef)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, true)));
                result = (AECImpAnchorToRef)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, false);
            } else {
                result = (AECImpAnchorToRef)Teigha.Core.Helpers.odrxCreateObjectInternal(_ret, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public override ushort GetAECType() {
          ushort result = CyneNix.AECImpAnchorToRef_GetAECType(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        public new void referenceModule() {
          CyneNix.AECImpAnchorToRef_referenceModule(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
          int result = CyneNix.AECImpAnchorToRef_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return (Teigha.Core.OdResult)result;
        }

        public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
          CyneNix.AECImpAnchorToRef_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
          int result = CyneNix.AECImpAnchorToRef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return (Teigha.Core.OdResult)result;
        }

        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
          CyneNix.AECImpAnchorToRef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public uint GetReferenceCount() {
          uint result = CyneNix.AECImpAnchorToRef_GetReferenceCount(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        /// <summary>
        /// A separate native query from GetReferenceCount; the two counts can be compared only
        /// through what the native side returns.
        /// </summary>
        public uint GetSimpleReferenceCount() {
          uint result = CyneNix.AECImpAnchorToRef_GetSimpleReferenceCount(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        public Teigha.TD.OdDbObjectId GetReference(uint iIndex) {
            // The returned OdDbObjectId is created with ownership true, so the caller's wrapper
            // frees its native copy when it is disposed.
            Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpAnchorToRef_GetReference__SWIG_0(swigCPtr, iIndex), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public Teigha.TD.OdDbObjectId GetReference() {
            // The same ownership as the indexed overload, but this one calls a native function
            // that takes no index.
            Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpAnchorToRef_GetReference__SWIG_1(swigCPtr), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool GetReference(uint iIndex, SWIGTYPE_p_AECSmartReference rRef) {
          // Passes rRef's native pointer together with the index and returns the native bool
          // unchanged. rRef must stay alive for the duration of the call.
          bool result = CyneNix.AECImpAnchorToRef_GetReference__SWIG_2(swigCPtr, iIndex, SWIGTYPE_p_AECSmartReference.getCPtr(rRef));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return result;
        }

        /// <summary>
        /// Sends the count straight to native code without checking it here; SetReference and
        /// GetReference take indices against that native state.
        /// </summary>
        public void SetReferenceCount(uint iCount) {
          CyneNix.AECImpAnchorToRef_SetReferenceCount(swigCPtr, iCount);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void SetReference(Teigha.TD.OdDbObjectId id, uint iIndex) {
          // Passes the id's native pointer with the index; the index is not range-checked on the
          // managed side.
          CyneNix.AECImpAnchorToRef_SetReference__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id), iIndex);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void SetReference(Teigha.TD.OdDbObjectId id) {
          // Calls a different native function from the indexed overload.
          CyneNix.AECImpAnchorToRef_SetReference__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override void SubClose() {
          // Override that forwards to this class's own native SubClose function using swigCPtr.
          CyneNix.AECImpAnchorToRef_SubClose(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

 }

}
