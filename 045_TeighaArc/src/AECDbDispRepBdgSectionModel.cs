/*
 * Gives managed code a wrapper around a native object, held through swigCPtr. Most calls go to a
 * static CyneNix function, and a pending-exception check follows each one. cast and createObject
 * turn a native pointer into a wrapper and split ownership: when a memory transaction is current,
 * the transaction keeps an owning wrapper and the caller gets a non-owning one. Dispose frees the
 * native object only if owned, clears the handle, then defers to the base class.
 */
namespace Teigha.Arc
{
    using RX = Teigha.Core;
    using TD = Teigha.TD;

    using System;
    using System.ComponentModel;
    /**
    <group AE_Classes>
    */
    public class AECDbDispRepBdgSectionModel : AECDbDispRepClipVolResult {
        /// <summary>
        /// This class's own pointer, separate from the upcast one stored by the base; it becomes a
        /// zero handle once Dispose has run.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// The base gets CyneNix.AECDbDispRepBdgSectionModel_SWIGUpcast(cPtr), while this class
        /// keeps cPtr itself.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECDbDispRepBdgSectionModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepBdgSectionModel_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// Returns a zero handle for a null argument, so native functions receive a null pointer
        /// rather than the call throwing here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepBdgSectionModel obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            // The lock makes the zero check and the delete one step, so concurrent Dispose calls
            // delete at most once.
            lock (this)
            {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                    // Clearing the flag first means base.Dispose sees no ownership left.
                    swigCMemOwn = false;
                    CyneNix.delete_AECDbDispRepBdgSectionModel(swigCPtr);
                    }
                    // Zeroing the handle turns any later Dispose into a plain base call.
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        public static new AECDbDispRepBdgSectionModel cast(RX.OdRxObject pObj) {
			RX.MemoryTransaction mt = RX.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ret = CyneNix.AECDbDispRepBdgSectionModel_cast(RX.OdRxObject.getCPtr(pObj));
            AECDbDispRepBdgSectionModel result = null;
			// With a transaction, the owning wrapper is registered with it and a second,
			// non-owning wrapper over the same pointer is returned.
			if (mt != null)
			{
				mt.AddObject(((AECDbDispRepBdgSectionModel) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionModel), ret, true))); 
				result = ((AECDbDispRepBdgSectionModel) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionModel), ret, false));
			}
			else
			{
            	// No transaction: the returned wrapper owns the native object and Dispose on it
            	// deletes that object.
            	result = ((AECDbDispRepBdgSectionModel) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionModel), ret, true));
			}
            // Throws whatever the native cast left pending, after the wrappers are built.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public static new RX.OdRxClass desc() {
            RX.OdRxClass ret = ((RX.OdRxClass)RX.Helpers.odrxCreateObjectInternalUniversal(typeof(RX.OdRxClass), CyneNix.AECDbDispRepBdgSectionModel_desc(), false));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override RX.OdRxClass isA() {
            // Returns the native instance's class as a non-owning wrapper.
            RX.OdRxClass ret = ((RX.OdRxClass)RX.Helpers.odrxCreateObjectInternalUniversal(typeof(RX.OdRxClass), CyneNix.AECDbDispRepBdgSectionModel_isA(swigCPtr), false));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override RX.OdRxObject queryX(RX.OdRxClass protocolClass) {
            // Built with the untyped helper, so callers get a plain OdRxObject with no ownership.
            RX.OdRxObject ret = RX.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepBdgSectionModel_queryX(swigCPtr, RX.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static AECDbDispRepBdgSectionModel createObject() {
			RX.MemoryTransaction mt = RX.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            // The pointer comes from the native factory and then goes through the same wrapping
            // and ownership steps as cast.
            IntPtr ret = CyneNix.AECDbDispRepBdgSectionModel_createObject();
            AECDbDispRepBdgSectionModel result = null;
			if (mt != null)
			{
				mt.AddObject(((AECDbDispRepBdgSectionModel) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionModel), ret, true))); 
				result = ((AECDbDispRepBdgSectionModel) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionModel), ret, false));
			}
			else
			{
            	result = ((AECDbDispRepBdgSectionModel) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionModel), ret, true));
			}
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public override ushort GetAECType() {
            // Passes the native type code through unchanged.
            ushort ret = CyneNix.AECDbDispRepBdgSectionModel_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void referenceModule() {
            CyneNix.AECDbDispRepBdgSectionModel_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override RX.OdResult dxfInFields(TD.OdDbDxfFiler pFiler) {
            // The integer status from the native side becomes an OdResult by a direct cast.
            RX.OdResult ret = (RX.OdResult)CyneNix.AECDbDispRepBdgSectionModel_dxfInFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override void dxfOutFields(TD.OdDbDxfFiler pFiler) {
            // Has no status result, so write errors reach the caller only as exceptions.
            CyneNix.AECDbDispRepBdgSectionModel_dxfOutFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        protected static string getRealClassName(IntPtr ptr) {
            // Works from a raw pointer, so no wrapper has to exist first.
            string ret = CyneNix.AECDbDispRepBdgSectionModel_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual RX.OdGiDrawable.DrawableType vb_drawableType() {
            // Overridable entry that simply returns drawableType.
            return drawableType();
        }

    }
}
