/*
 * Wraps a native object of a class derived from the native mask block reference, adding this
 * class's own CyneNix calls on top of AECDbDispRepMaskBlockRef. Construction converts the pointer
 * step by step up through each base, and disposal runs in the reverse direction. This class
 * deletes the native object, and the bases then only zero their handles. Its static members and
 * referenceModule share names with the base's and hide them, so which version runs depends on the
 * static type of the reference used. Every native call is followed by a rethrow of any recorded
 * native error.
 */
namespace Teigha.Arc {
    public class AECDbDispRepMaskBlockRefRcp : AECDbDispRepMaskBlockRef {
        /// <summary>
        /// Holds the pointer in this class's own view, separate from the converted copies that each
        /// base keeps.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// The SWIGUpcast result goes to AECDbDispRepMaskBlockRef's constructor, which converts it
        /// again for AECDbDispRep. The original cPtr stays here, so each level holds the pointer in
        /// its own form.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbDispRepMaskBlockRefRcp(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMaskBlockRefRcp_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// Hides the base's getCPtr: a variable typed as this class gets this class's handle, and a
        /// null one gets a zero handle.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepMaskBlockRefRcp obj) {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// The lock prevents two threads from deleting together. After the first call the handle is
        /// zero, and later calls only pass on to base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != global::System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // Clears the shared ownership flag before deleting. When base.Dispose runs
                        // AECDbDispRepMaskBlockRef's version, it sees the flag false, skips its
                        // own delete, and only zeroes its handle.
                        swigCMemOwn = false;
                        CyneNix.delete_AECDbDispRepMaskBlockRefRcp(swigCPtr);
                    }
                    // Zeroed whether or not this wrapper owned the object, so no later call uses
                    // the stale pointer.
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                // Continues the chain into AECDbDispRepMaskBlockRef.Dispose and, through it, into
                // AECDbDispRep, each clearing its own handle.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Hides the base's static cast. With a transaction open, the pointer is wrapped with true
        /// for the transaction and with false for the return value; with none, the single wrapper
        /// built with true is returned.
        /// </summary>
        public static AECDbDispRepMaskBlockRefRcp cast(global::Teigha.Core.OdRxObject pObj) {
            global::Teigha.Core.MemoryTransaction txn = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr ret = CyneNix.AECDbDispRepMaskBlockRefRcp_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
            AECDbDispRepMaskBlockRefRcp retVal = null;
            if (txn != null) {
                txn.AddObject((AECDbDispRepMaskBlockRefRcp)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMaskBlockRefRcp), ret, true));
                retVal = (AECDbDispRepMaskBlockRefRcp)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMaskBlockRefRcp), ret, false);
            } else {
                retVal = (AECDbDispRepMaskBlockRefRcp)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMaskBlockRefRcp), ret, true);
            }
            // Native failures are stored rather than raised, and this line raises them once the
            // wrappers are built.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return retVal;
        }

        /// <summary>
        /// A static descriptor for this class, which hides the base's desc when called on this
        /// type.
        /// </summary>
        public static global::Teigha.Core.OdRxClass desc() {
            global::Teigha.Core.OdRxClass retValue = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMaskBlockRefRcp_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return retValue;
        }

        /// <summary>
        /// Overrides the base, so a call through an AECDbDispRepMaskBlockRef reference still
        /// reaches this native query.
        /// </summary>
        public override global::Teigha.Core.OdRxClass isA() {
            global::Teigha.Core.OdRxClass retValue = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMaskBlockRefRcp_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return retValue;
        }

        /// <summary>
        /// A null protocolClass goes out as a zero handle, and the result is returned as an untyped
        /// OdRxObject built with false.
        /// </summary>
        public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
            global::Teigha.Core.OdRxObject retValue = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMaskBlockRefRcp_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return retValue;
        }

        /// <summary>
        /// Creates a new native object of this class and applies the same transaction split as
        /// cast.
        /// </summary>
        public static AECDbDispRepMaskBlockRefRcp createObject() {
            global::Teigha.Core.MemoryTransaction txn = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr ret = CyneNix.AECDbDispRepMaskBlockRefRcp_createObject();
            AECDbDispRepMaskBlockRefRcp retVal = null;
            if (txn != null) {
                txn.AddObject((AECDbDispRepMaskBlockRefRcp)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMaskBlockRefRcp), ret, true));
                retVal = (AECDbDispRepMaskBlockRefRcp)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMaskBlockRefRcp), ret, false);
            } else {
                retVal = (AECDbDispRepMaskBlockRefRcp)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMaskBlockRefRcp), ret, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return retVal;
        }

        /// <summary>
        /// Being an override, this is used even when the object is held as an
        /// AECDbDispRepMaskBlockRef.
        /// </summary>
        public override ushort GetAECType() {
          ushort ret = CyneNix.AECDbDispRepMaskBlockRefRcp_GetAECType(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Not virtual and hides the base's referenceModule, so a call through a base-typed
        /// reference runs the base's version instead.
        /// </summary>
        public void referenceModule() {
          CyneNix.AECDbDispRepMaskBlockRefRcp_referenceModule(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The native status is cast to OdResult without validation, so an undefined value comes
        /// back as it is.
        /// </summary>
        public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
          int ret = CyneNix.AECDbDispRepMaskBlockRefRcp_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return (global::Teigha.Core.OdResult)ret;
        }

        public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
          CyneNix.AECDbDispRepMaskBlockRefRcp_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// A static taking a raw pointer, so it needs no wrapper. It hides the base method of the
        /// same name.
        /// </summary>
        protected static string getRealClassName(global::System.IntPtr ptr) {
            string retValue = CyneNix.AECDbDispRepMaskBlockRefRcp_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return retValue;
        }

    /// <summary>
    /// Declared new, so it starts a separate virtual slot: calls through an
    /// AECDbDispRepMaskBlockRef reference use the base's vb_drawableType, and both end in
    /// drawableType.
    /// </summary>
    public new virtual global::Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }

  }

}
