/*
 * Wraps a native railing anchor, derived from AECDbAnchorToRef. It forwards property access, an
 * automatic-cleanup flag and repositioning to CyneNix functions through the stored native handle.
 * createObject and cast choose the native object's owner from the current memory transaction.
 * Every forwarded call checks for a pending native exception and throws it in managed code.
 * Dispose deletes the native object at most once, and only if this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

    public class AECDbAnchorRailing : AECDbAnchorToRef {
        private HandleRef swigCPtr;
        private object locker = new object();
    
        /// <summary>
        /// The parent gets the upcast pointer, and this class stores the original one for its own
        /// native calls. cMemoryOwn says whether Dispose should delete the native object.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbAnchorRailing(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorRailing_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbAnchorRailing obj) {
            // A null argument becomes a zero handle.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            lock(this) {
              // A zero handle marks this level as already released, so repeated Dispose calls do
              // not delete again.
              if(swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                  // Ownership is dropped before the delete, so base.Dispose, which reads the same
                  // flag, will not free the object twice.
                  swigCMemOwn = false;
                  CyneNix.delete_AECDbAnchorRailing(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
              }
              base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Converts pObj's native pointer to this type, then applies the same transaction-based
        /// ownership rule as createObject.
        /// </summary>
        public static new AECDbAnchorRailing cast(Core.OdRxObject pObj) {
            Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr retval = CyneNix.AECDbAnchorRailing_cast(Core.OdRxObject.getCPtr(pObj));
            AECDbAnchorRailing newObject = null;
            // With a transaction, the owning wrapper is registered there and a non-owning wrapper
            // of the same pointer is returned. Without a transaction, the returned wrapper owns
            // the object.
            if (mt != null) {
              mt.AddObject((AECDbAnchorRailing)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailing), retval, true));
              newObject = (AECDbAnchorRailing)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailing), retval, false);
            } else {
              newObject = (AECDbAnchorRailing)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailing), retval, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return newObject;
        }

        public new static Core.OdRxClass desc() {
            // The descriptor wrapper never owns the native class object.
            Core.OdRxClass ret = (Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbAnchorRailing_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Core.OdRxClass isA() {
            Core.OdRxClass ret = (Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbAnchorRailing_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Core.OdRxObject queryX(Core.OdRxClass protocolClass) {
            // The returned extension object is not owned by the caller.
            Core.OdRxObject ret = Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorRailing_queryX(swigCPtr, Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static AECDbAnchorRailing createObject() {
            Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr retval = CyneNix.AECDbAnchorRailing_createObject();
            AECDbAnchorRailing newObject = null;
            if (mt != null) {
              mt.AddObject((AECDbAnchorRailing)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailing), retval, true));
              newObject = (AECDbAnchorRailing)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailing), retval, false);
            } else {
              newObject = (AECDbAnchorRailing)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailing), retval, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return newObject;
        }

        public override ushort GetAECType() {
            ushort ret = CyneNix.AECDbAnchorRailing_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void referenceModule() {
            CyneNix.AECDbAnchorRailing_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override Core.OdResult dxfInFields(TD.OdDbDxfFiler pFiler) {
            // The native status is cast to Core.OdResult without checking.
            Core.OdResult ret = (Core.OdResult)CyneNix.AECDbAnchorRailing_dxfInFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override void dxfOutFields(TD.OdDbDxfFiler pFiler) {
            CyneNix.AECDbAnchorRailing_dxfOutFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public bool IsAutomaticCleanup() {
            // Reads the native automatic-cleanup flag. SetIsAutomaticCleanup writes it.
            bool ret = CyneNix.AECDbAnchorRailing_IsAutomaticCleanup(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetIsAutomaticCleanup(bool bAutomatic) {
            // Only the native object stores the flag, and no managed copy is kept.
            CyneNix.AECDbAnchorRailing_SetIsAutomaticCleanup(swigCPtr, bAutomatic);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override Core.OdResult Reposition(bool bUpdateAnchor) {
            // The bUpdateAnchor flag goes to the native side unchanged. The returned status is
            // cast to Core.OdResult.
            Core.OdResult ret = (Core.OdResult)CyneNix.AECDbAnchorRailing_Reposition(swigCPtr, bUpdateAnchor);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        protected new static string getRealClassName(IntPtr ptr) {
            // Resolves the native class name from a raw pointer.
            string ret = CyneNix.AECDbAnchorRailing_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

      /// <summary>
      /// Calls drawableType through the Core.OdGiDrawable view of this object, hiding any inherited
      /// vb_drawableType.
      /// </summary>
      new public virtual Core.OdGiDrawable.DrawableType vb_drawableType() { return ((Core.OdGiDrawable)this).drawableType(); }

    }

}
