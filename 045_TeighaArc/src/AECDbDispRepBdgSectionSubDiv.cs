/*
 * Holds a native object in swigCPtr and exposes it to managed code. Each forwarding member calls a
 * static CyneNix function and then rethrows any exception the native side left pending. Instances
 * come from the constructor, createObject or cast; the last two wrap the native pointer and, when
 * a memory transaction is current, give the transaction the owning wrapper and the caller a
 * non-owning one. Dispose deletes the native object only while owned, then clears the handle and
 * calls the base.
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
    public class AECDbDispRepBdgSectionSubDiv : AECDbDispRepClipVolResSubDiv {
        /// <summary>
        /// Pointer of this class itself; the base class holds the upcast form, and Dispose resets
        /// this one to a zero handle.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// cMemoryOwn tells Dispose whether this wrapper may delete the native object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECDbDispRepBdgSectionSubDiv(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepBdgSectionSubDiv_SWIGUpcast(cPtr), cMemoryOwn) {
            // HandleRef keeps the wrapper alive while native calls using swigCPtr are in progress.
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// Null in, zero handle out, so a missing object reaches the native side as a null pointer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepBdgSectionSubDiv obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            // The lock on this covers the zero check, the delete and the base call together, so
            // the native object is deleted at most once.
            lock (this)
            {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                    // Set before deleting, so the base class finds ownership already gone.
                    swigCMemOwn = false;
                    CyneNix.delete_AECDbDispRepBdgSectionSubDiv(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
                }
                // Called whether or not the handle was already zero.
                base.Dispose(disposing);
            }
        }

        public static new AECDbDispRepBdgSectionSubDiv cast(RX.OdRxObject pObj) {
			RX.MemoryTransaction mt = RX.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ret = CyneNix.AECDbDispRepBdgSectionSubDiv_cast(RX.OdRxObject.getCPtr(pObj));
            AECDbDispRepBdgSectionSubDiv result = null;
			// When a transaction is current it receives the owning wrapper, and the caller gets a
			// non-owning twin, so disposing the result does not delete the native object.
			if (mt != null)
			{
				mt.AddObject(((AECDbDispRepBdgSectionSubDiv) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionSubDiv), ret, true))); 
				result = ((AECDbDispRepBdgSectionSubDiv) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionSubDiv), ret, false));
			}
			else
			{
            	// Otherwise the single returned wrapper owns the native object.
            	result = ((AECDbDispRepBdgSectionSubDiv) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionSubDiv), ret, true));
			}
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public static new RX.OdRxClass desc() {
            // Wraps the class descriptor without ownership.
            RX.OdRxClass ret = ((RX.OdRxClass)RX.Helpers.odrxCreateObjectInternalUniversal(typeof(RX.OdRxClass), CyneNix.AECDbDispRepBdgSectionSubDiv_desc(), false));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override RX.OdRxClass isA() {
            RX.OdRxClass ret = ((RX.OdRxClass)RX.Helpers.odrxCreateObjectInternalUniversal(typeof(RX.OdRxClass), CyneNix.AECDbDispRepBdgSectionSubDiv_isA(swigCPtr), false));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override RX.OdRxObject queryX(RX.OdRxClass protocolClass) {
            // The untyped helper gives a result typed only as OdRxObject, without ownership.
            RX.OdRxObject ret = RX.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepBdgSectionSubDiv_queryX(swigCPtr, RX.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Same wrapping and ownership rules as cast, applied to a freshly created native object.
        /// </summary>
        public static AECDbDispRepBdgSectionSubDiv createObject() {
			RX.MemoryTransaction mt = RX.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ret = CyneNix.AECDbDispRepBdgSectionSubDiv_createObject();
            AECDbDispRepBdgSectionSubDiv result = null;
			if (mt != null)
			{
				mt.AddObject(((AECDbDispRepBdgSectionSubDiv) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionSubDiv), ret, true))); 
				result = ((AECDbDispRepBdgSectionSubDiv) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionSubDiv), ret, false));
			}
			else
			{
            	result = ((AECDbDispRepBdgSectionSubDiv) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionSubDiv), ret, true));
			}
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public override ushort GetAECType() {
            // Returns the native type code as is.
            ushort ret = CyneNix.AECDbDispRepBdgSectionSubDiv_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void referenceModule() {
            // Only side effects; errors surface through the check below.
            CyneNix.AECDbDispRepBdgSectionSubDiv_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override RX.OdResult dxfInFields(TD.OdDbDxfFiler pFiler) {
            // Direct cast of the native status to OdResult with no range check.
            RX.OdResult ret = (RX.OdResult)CyneNix.AECDbDispRepBdgSectionSubDiv_dxfInFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override void dxfOutFields(TD.OdDbDxfFiler pFiler) {
            CyneNix.AECDbDispRepBdgSectionSubDiv_dxfOutFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        protected static string getRealClassName(IntPtr ptr) {
            // Static lookup by raw pointer, usable before any wrapper exists.
            string ret = CyneNix.AECDbDispRepBdgSectionSubDiv_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual RX.OdGiDrawable.DrawableType vb_drawableType() {
            // Forwards to the inherited drawableType.
            return drawableType();
        }

    }
}
