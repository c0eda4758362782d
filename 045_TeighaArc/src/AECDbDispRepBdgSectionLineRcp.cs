/*
 * Wraps a native object behind the handle in swigCPtr. Most members call a static CyneNix entry
 * point and then throw any exception that call left pending. createObject and cast get a native
 * pointer and wrap it: with a current memory transaction, an owning wrapper goes to the
 * transaction and a non-owning one goes back to the caller. Dispose deletes the native object only
 * while this wrapper owns it, then zeroes the handle and calls the base class.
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
    public class AECDbDispRepBdgSectionLineRcp : AECDbDispRepBdgSectionLinePlan {
        /// <summary>
        /// Holds this class's own native pointer, while the base class receives the upcast pointer;
        /// after Dispose this is a zero handle, and getCPtr returns it as is.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// The pointer is upcast before it reaches the base constructor, and cMemoryOwn decides
        /// whether Dispose may later delete the native object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECDbDispRepBdgSectionLineRcp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepBdgSectionLineRcp_SWIGUpcast(cPtr), cMemoryOwn) {
            // HandleRef keeps this wrapper reachable during any native call that takes swigCPtr.
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper yields a zero handle, so the native side gets a null pointer instead of
        /// the call failing here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepBdgSectionLineRcp obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            // Locking on this stops two concurrent Dispose calls from both passing the zero check
            // and deleting the native object twice.
            lock (this)
            {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                    // Ownership is dropped before the delete, so the flag is already false when
                    // base.Dispose runs below.
                    swigCMemOwn = false;
                    CyneNix.delete_AECDbDispRepBdgSectionLineRcp(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        public static new AECDbDispRepBdgSectionLineRcp cast(RX.OdRxObject pObj) {
			RX.MemoryTransaction mt = RX.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ret = CyneNix.AECDbDispRepBdgSectionLineRcp_cast(RX.OdRxObject.getCPtr(pObj));
            AECDbDispRepBdgSectionLineRcp result = null;
			// Under a transaction two wrappers share one pointer: the one added to the transaction
			// owns it and the returned one does not, so disposing the result leaves the native
			// object in place.
			if (mt != null)
			{
				mt.AddObject(((AECDbDispRepBdgSectionLineRcp) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLineRcp), ret, true))); 
				result = ((AECDbDispRepBdgSectionLineRcp) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLineRcp), ret, false));
			}
			else
			{
            	// Without a transaction the caller's wrapper owns the native object.
            	result = ((AECDbDispRepBdgSectionLineRcp) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLineRcp), ret, true));
			}
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public static new RX.OdRxClass desc() {
            // The false flag wraps the class descriptor without taking ownership.
            RX.OdRxClass ret = ((RX.OdRxClass)RX.Helpers.odrxCreateObjectInternalUniversal(typeof(RX.OdRxClass), CyneNix.AECDbDispRepBdgSectionLineRcp_desc(), false));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override RX.OdRxClass isA() {
            RX.OdRxClass ret = ((RX.OdRxClass)RX.Helpers.odrxCreateObjectInternalUniversal(typeof(RX.OdRxClass), CyneNix.AECDbDispRepBdgSectionLineRcp_isA(swigCPtr), false));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override RX.OdRxObject queryX(RX.OdRxClass protocolClass) {
            // The untyped helper is used here, so the result is typed only as OdRxObject and does
            // not own its native object.
            RX.OdRxObject ret = RX.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepBdgSectionLineRcp_queryX(swigCPtr, RX.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Follows the same ownership split as cast: the transaction owns the new native object
        /// when one is current, otherwise the caller does.
        /// </summary>
        public static AECDbDispRepBdgSectionLineRcp createObject() {
			RX.MemoryTransaction mt = RX.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ret = CyneNix.AECDbDispRepBdgSectionLineRcp_createObject();
            AECDbDispRepBdgSectionLineRcp result = null;
			if (mt != null)
			{
				mt.AddObject(((AECDbDispRepBdgSectionLineRcp) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLineRcp), ret, true))); 
				result = ((AECDbDispRepBdgSectionLineRcp) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLineRcp), ret, false));
			}
			else
			{
            	result = ((AECDbDispRepBdgSectionLineRcp) RX.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLineRcp), ret, true));
			}
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return result;
        }

        public override ushort GetAECType() {
            ushort ret = CyneNix.AECDbDispRepBdgSectionLineRcp_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void referenceModule() {
            // Returns nothing, so failures show only through the pending-exception check.
            CyneNix.AECDbDispRepBdgSectionLineRcp_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override RX.OdResult dxfInFields(TD.OdDbDxfFiler pFiler) {
            // The native status is cast straight to OdResult with no range check.
            RX.OdResult ret = (RX.OdResult)CyneNix.AECDbDispRepBdgSectionLineRcp_dxfInFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override void dxfOutFields(TD.OdDbDxfFiler pFiler) {
            CyneNix.AECDbDispRepBdgSectionLineRcp_dxfOutFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        protected static string getRealClassName(IntPtr ptr) {
            // Static and takes a raw pointer, so the native class name can be read without any
            // wrapper.
            string ret = CyneNix.AECDbDispRepBdgSectionLineRcp_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual RX.OdGiDrawable.DrawableType vb_drawableType() {
            // Forwards to the inherited drawableType unchanged.
            return drawableType();
        }

    }
}
